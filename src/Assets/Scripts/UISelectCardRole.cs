/*
 * Selection panel offering three cards: picking an unlocked card posts SelectCard with that card's
 * data and destroys the panel. InitData marks the current card by showing its "shader" child, and
 * locks or unlocks JinKa according to the invite flag. A locked JinKa click either does nothing or
 * opens the invite panel. Keyboard navigation cycles through the buttons list and sends selection
 * into the same click handler as pointer clicks.
 */
using System.Collections.Generic;
//选卡选角色界面
public class UISelectCardRole : UIKeyBoardBase
{
    public UnityEngine.GameObject WuKong;
    public UnityEngine.GameObject JinKa;
    public UnityEngine.GameObject NvHouZi;
    //IsInvitedByOther=true表示对方解除了锁还能使用
    private bool IsInvitedByOther;
    /// <summary>
    /// 循环移动的时候选择不同的卡
    /// </summary>
    public List<UnityEngine.GameObject> buttons;

    private int curUpOrDownID = 0;
    /// <summary>
    /// Starts at 0, matching ShowFisrtButton's buttons[0]. The first right move therefore selects
    /// buttons[1], and the first left move wraps to the last entry.
    /// </summary>
    private int curRightOrLeftID = 0;

    void Awake()
    {
        // All three highlight children start hidden, so InitData only has to switch one of them
        // on.
        WuKong.transform.FindChild("shader").gameObject.SetActive(false);
        JinKa.transform.FindChild("shader").gameObject.SetActive(false);
        NvHouZi.transform.FindChild("shader").gameObject.SetActive(false);
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveLeftEvent = MoveLeft;
        moveRightEvent = MoveRight;
        triggerClickEvent = TriggerClickEvent;
    }

    public UnityEngine.GameObject ShowFisrtButton()
    {
        if (buttons.Count > 0)
        {
            return buttons[0];
        }
        else
            return null;
    }

    private UnityEngine.GameObject MoveRight()
    {
        curRightOrLeftID++;
        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        UnityEngine.GameObject go = buttons[curRightOrLeftID];
        UnityEngine.Debug.Log(go.name);
        return go;
    }

    private UnityEngine.GameObject MoveLeft()
    {
        curRightOrLeftID--;
        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }
        UnityEngine.GameObject go = buttons[curRightOrLeftID];

        UnityEngine.Debug.Log(go.name);
        return go;
    }

    private void TriggerClickEvent(UnityEngine.GameObject go)
    {
        onClick(go);
    }


    public void InitData(string card_id, bool _IsInvitedByOther)
    {
        IsInvitedByOther = _IsInvitedByOther;
        UnityEngine.Debug.Log("IsInvitedByOther=" + IsInvitedByOther);
        // Card id "1" highlights WuKong, "2" highlights NvHouZi, and "76" or any other id
        // highlights JinKa. For example, InitData("5", false) highlights JinKa and also shows its
        // Mask and Lock.
        if (card_id == "1")
        {
            WuKong.transform.FindChild("shader").gameObject.SetActive(true);
        }
        else if (card_id == "76")
        {
            JinKa.transform.FindChild("shader").gameObject.SetActive(true);
        }
        else if (card_id == "2")
        {
            NvHouZi.transform.FindChild("shader").gameObject.SetActive(true);
        }
        else
        {
            JinKa.transform.FindChild("shader").gameObject.SetActive(true);
        }
        // Mask and Lock are set in both directions, so a later call with true removes a lock shown
        // by an earlier call with false.
        if (!IsInvitedByOther)
        {
            JinKa.transform.FindChild("Mask").gameObject.SetActive(true);
            JinKa.transform.FindChild("Lock").gameObject.SetActive(true);
        }
        else
        {
            JinKa.transform.FindChild("Mask").gameObject.SetActive(false);
            JinKa.transform.FindChild("Lock").gameObject.SetActive(false);
        }
    }

    // Use this for initialization
    private void Start()
    {
        UiHelper.onClick(onClick, WuKong, NvHouZi, JinKa);
    }

    private void onClick(UnityEngine.GameObject go)
    {
        UnityEngine.Debug.LogWarning("go.name : " + go.name);
        if (go == WuKong)
        {
            UnityEngine.Debug.Log("ClickWuKongCard");
            // The parameters are positional: a card id matching the ids InitData accepts, two
            // strings and a bool. All three selecting branches keep this same four-element shape
            // and order.
            List<object> param = new List<object>();
            param.Add("1");
            param.Add("shiHou-head");
            param.Add("小石猴");
            param.Add(true);
            UIMgr.Single().postMsg((int)_eUiMsg.SelectCard, param);
            UIMgr.Single().DestroyUI<UISelectCardRole>();
        }

        else if (go == NvHouZi)
        {
            List<object> param = new List<object>();
            param.Add("2");
            param.Add("xiaoHua-head");
            param.Add("小花");
            param.Add(false);
            UIMgr.Single().postMsg((int)_eUiMsg.SelectCard, param);
            UIMgr.Single().DestroyUI<UISelectCardRole>();
        }
        
        else if (go == JinKa)
        {
            if (IsInvitedByOther)
            {
                List<object> param = new List<object>();
                param.Add("76");
                param.Add("qiTianDaSheng-head");
                param.Add("齐天大圣");
                param.Add(true);
                UIMgr.Single().postMsg((int)_eUiMsg.SelectCard, param);
                UIMgr.Single().DestroyUI<UISelectCardRole>();
            }
            else
            {
                // With the invitation feature off, a locked JinKa click is ignored. Otherwise the
                // invite panel opens and this panel stays alive, unlike the selecting branches,
                // which destroy it.
                if (!ModuleVisibleStateData.Instance.InvitationCodeState)
                {
                    return;
                }
                else
                {
                    UnityEngine.Debug.LogWarning("ShowInviteFriendPanel : " + go.name);
                    UIMgr.Single().postMsg((int)_eUiMsg.ShowInviteFriendPanel, null);
                }
            }
        }
    }

}
