/*
 * Shows the player's invite codes and lets them enter someone else's code. InviteNumberData holds
 * one code with its id and use count. InitData fills three code labels and copy buttons from the
 * first three entries. Every button is dispatched by its GameObject name. Copy buttons copy a
 * label's text, share posts ShowSharePanel, and the exchange button checks the input before
 * posting ExchangeInviteCode. Two switch tabs mark the selected one by swapping the depths of
 * their sprites and labels.
 */
using System.Collections.Generic;
using UnityEngine;

//邀请好友时展示UI
public class InviteNumberData
{
    //数据格式
    public int ID;
    public string InviteCode;
    public int useTimes;
    public InviteNumberData(int _ID,string _InviteCode, int _useTimes)
    {
        ID = _ID;
        InviteCode = _InviteCode;
        useTimes = _useTimes;
    }
}

public class UIInviteNumber : MonoBehaviour {
    public GameObject closeButton;                                      //关闭按钮
    public GameObject Switch_MyCode;
    public GameObject Switch_ChangeCode;
    public UILabel lableCode_1;
    public UILabel lableCode_2;
    public UILabel lableCode_3;
    public GameObject coypButton_1;
    public GameObject coypButton_2;
    public GameObject coypButton_3;
    public GameObject shareFriendsButton;
    public UIInput uiInput;                                             //输入框
    public GameObject exchangeCodeButton;
    public UILabel hadInvitedByOther;                                   //别人是的以我邀请码登陆过了
    public UILabel useTimes;

    /// <summary>
    /// Cached in Start from each switch's "Animation" child so that HandleSwitchButtonEvent can
    /// restack them.
    /// </summary>
    UISprite switchBg_1;
    UISprite switchBg_2;

    UILabel switchLable_1;
    UILabel switchLable_2;
    // Use this for initialization

    private void Awake()
    {
        // Hidden in Awake so the notice stays off until InitData or ChangehadInvitedByOtherState
        // turns it on.
        hadInvitedByOther.gameObject.SetActive(false);
    }
    
    void Start () {
        uiInput.defaultText = "填写代码";
        // All five buttons share one handler that branches on GameObject name. The scene objects
        // must therefore be named "copyButton_1" to "copyButton_3", "btn_ShareFriends" and
        // "InputeInviteNumber" for their clicks to do anything.
        UIEventListener.Get(coypButton_1).onClick = HandleMyInviteNumber;
        UIEventListener.Get(coypButton_2).onClick = HandleMyInviteNumber;
        UIEventListener.Get(coypButton_3).onClick = HandleMyInviteNumber;
        UIEventListener.Get(shareFriendsButton).onClick = HandleMyInviteNumber;
        UIEventListener.Get(exchangeCodeButton).onClick = HandleMyInviteNumber;

        UIEventListener.Get(Switch_MyCode).onClick = HandleSwitchButtonEvent;
        UIEventListener.Get(Switch_ChangeCode).onClick = HandleSwitchButtonEvent;
        UIEventListener.Get(closeButton).onClick = closeButtonEvent;
        switchBg_1 = Switch_MyCode.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();
        switchBg_2 = Switch_ChangeCode.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();
        switchLable_1 = Switch_MyCode.transform.FindChild("Animation").FindChild("Label").GetComponent<UILabel>();
        switchLable_2 = Switch_ChangeCode.transform.FindChild("Animation").FindChild("Label").GetComponent<UILabel>();
        // The my-code tab starts selected. Its sprite and label get positive depths (5 and 6), so
        // NGUI draws them above the other tab's, which get -5 and -4.
        switchBg_1.depth = 5;
        switchLable_1.depth = 6;
        switchBg_2.depth = -5;
        switchLable_2.depth = -4;
    }

    /// <summary>
    /// 初始化UIInviteNumber的数据
    /// </summary>
    /// <param name="list"></param>
    /// <param name="hasInvitedByOther"></param>
    public void InitData(List<InviteNumberData> list,bool hasInvitedByOther)
    {
        // Reads exactly list[0] to list[2]. A list with fewer than three entries throws, and any
        // further entries are ignored.
        for(int i = 0;i < 3; ++i)
        {
            InviteNumberData data = list[i];
            if (i == 0)
            {
                setItemData(lableCode_1, coypButton_1, data);
                // Only the first code's use count is shown. [000000] and [-] are NGUI colour
                // markup that paint the number black and then restore the colour.
                useTimes.text = "使用次数:[000000]" + data.useTimes + "[-]";
            }
            else if(i == 1)
            {
                setItemData(lableCode_2, coypButton_2, data);
            }
            else 
            {
                setItemData(lableCode_3, coypButton_3, data);
            }
           
        }
        ChangehadInvitedByOtherState(hasInvitedByOther);
    }

    /// <summary>
    /// true shows the already-invited notice and hides the input and exchange button; false does
    /// the reverse.
    /// </summary>
    public void ChangehadInvitedByOtherState(bool state)
    {
        hadInvitedByOther.gameObject.SetActive(state);
        uiInput.gameObject.SetActive(!state);
        exchangeCodeButton.gameObject.SetActive(!state);
    }
    private void setItemData(UILabel label, GameObject go, InviteNumberData data)
    {
        label.text = data.InviteCode;
        UILabel _label = go.transform.FindChild("Animation").FindChild("Label").GetComponent<UILabel>();
        _label.text = data.useTimes > 2 ? "复制" : "复制";
        UISprite sprite = go.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();
        // A code used more than 2 times gets a grey copy-button sprite (150/255 ≈ 0.59 per
        // channel). For example, useTimes 3 turns grey and useTimes 2 leaves the sprite unchanged.
        if (data.useTimes > 2)
        {
            sprite.color = new Color(150/255f, 150/255f, 150/255f,1);
        }
    }

    /// <summary>
    /// 处理UI界面的按钮事件
    /// </summary>
    /// <param name="go"></param>
    private void HandleMyInviteNumber(GameObject go)
    {
        if(go.name == "copyButton_1")
        {
            // Copies the code currently shown in the matching label, not the InviteNumberData that
            // filled it.
            SDK_Manager_IOS.CopyToClipboard(lableCode_1.text);
        }
        else if (go.name == "copyButton_2")
        {
            SDK_Manager_IOS.CopyToClipboard(lableCode_2.text);
        }
        else if (go.name == "copyButton_3")
        {
            SDK_Manager_IOS.CopyToClipboard(lableCode_3.text);
        }
        else if (go.name == "btn_ShareFriends")
        {
            List<object> shareData = new List<object>();
            // The share panel receives a one-element list holding the int 1.
            shareData.Add(1);
            UIMgr.Single().postMsg((int)_eUiMsg.ShowSharePanel, shareData);
        }
        else if(go.name == "InputeInviteNumber")
        {
            // Empty input, or input that fails UITools.CheckIsCapitalLetter, shows a message box
            // and returns without posting anything.
            if(uiInput.value.Length <= 0 || !UITools.CheckIsCapitalLetter(uiInput.value))
            {
                UITools.showMessageBox(PromptErrorType.NetworkError, "提示", "格式错误,请输入大写字母！");
                return;
            }
            List<object> getData = new List<object>();
            getData.Add(uiInput.value);
            UIMgr.Single().postMsg((int)_eUiMsg.ExchangeInviteCode, getData);
           
        }
    }

    private void HandleSwitchButtonEvent(GameObject go)
    {
        // Repeats the stacking set in Start. The other branch mirrors it so the change-code tab is
        // drawn on top.
        if (go.name == "Switch_MyCode")
        {
            switchBg_1.depth = 5;
            switchLable_1.depth = 6;
            switchBg_2.depth = -5;
            switchLable_2.depth = -4;
        }
        else if (go.name == "Switch_ChangeCode")
        {
            switchBg_1.depth = -5;
            switchLable_1.depth = -4;
            switchBg_2.depth = 5;
            switchLable_2.depth = 6;
        }
    }

    private void closeButtonEvent(GameObject go)
    {
        // Destroys the whole panel object rather than hiding it.
        Destroy(gameObject);
    }

    private void HandleDuiHuanInviteNumber(GameObject go)
    {
        if(go.name == "btn_showFriends_DuiHuan")
        {
            Debug.Log(go.name);
        }
    }
}
