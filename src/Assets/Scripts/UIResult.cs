/*
 * Result screen: each button click becomes a message posted through UIMgr, and the same handler is
 * reached from a pointer click or from the keyboard trigger hook. Awake wires both paths and
 * builds the ordered list that left/right navigation cycles through. Start plays an opening sound
 * and changes the layout on TV and Android platforms. The share button is left out of the
 * navigation list, so it can only be reached by a direct click.
 */
using System.Collections.Generic;
//结算界面
public class UIResult : UIKeyBoardBase
{
    public List<UnityEngine.GameObject> buttons;
    public UnityEngine.GameObject backButton;
    public UnityEngine.GameObject mapButton;
    public UnityEngine.GameObject roleCardButton;
    public UnityEngine.GameObject ziCardButton;
    public UnityEngine.GameObject wxShareButton;
    public UILabel nickName;
    public HandleCallBackEventMethod LeftSecenCallBack;

    private int curUpOrDownID = -1;
    /// <summary>
    /// Starts at -1, so the first right move lands on index 0 (ziCardButton). A first left move
    /// goes from -1 to -2, then wraps to Count - 1 = 3, which is backButton.
    /// </summary>
    private int curRightOrLeftID = -1;

    void Awake()
    {
        UiHelper.onClick(onClick, mapButton, roleCardButton, ziCardButton, wxShareButton, backButton);
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;
        triggerClickEvent = TriggerClickEvent;
        // The order of these Add calls is the navigation order: 0 ziCardButton, 1 roleCardButton,
        // 2 mapButton, 3 backButton.
        buttons = new List<UnityEngine.GameObject>();
        buttons.Add(ziCardButton);
        buttons.Add(roleCardButton);
        buttons.Add(mapButton);
        buttons.Add(backButton);
    }

    private void Start()
    {
        string music = CClientApp.get().GameDataManager.GetCommomSound("sound11").Music;
        CClientApp.get().SoundMgr.play(music, _eSoundLayer.LayerNormal);
        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform || ClientRoot.get().gamePlatformType == GamePlatformType.Android_Platform)
        {
            // On these two platforms the share button is hidden, and the two card buttons shift
            // right by 50 and 150 local units.
            ziCardButton.transform.localPosition += new UnityEngine.Vector3(50, 0, 0);
            roleCardButton.transform.localPosition += new UnityEngine.Vector3(150, 0, 0);
            wxShareButton.gameObject.SetActive(false);
        }
    }

    public UnityEngine.GameObject ShowFisrtButton()
    {
        // Falls back to roleCardButton only if the list is empty, which the four Add calls in
        // Awake rule out once Awake has run.
        if (buttons.Count > 0)
        {
            return buttons[0];
        }
        else
            return roleCardButton;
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
        UnityEngine.Debug.LogWarning("curRightOrLeftID : " + curRightOrLeftID);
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

    public void SetNickName(string nick_name)
    {
    }

    private void onClick(UnityEngine.GameObject go)
    {
        if (go == mapButton)
        {
            UIMgr.Single().postMsg((int)_eUiMsg.BackToMap, null);
        }
        else if (go == ziCardButton)
        {
            // Each card panel message carries a one-element parameter list, here passing 11 and 1
            // as int values.
            List<object> param = new List<object>();
            param.Add(11);
            UIMgr.Single().postMsg((int)_eUiMsg.ShowWordCardPanel, param);
        }
        else if (go == roleCardButton)
        {
            List<object> param = new List<object>();
            param.Add(1);
            UIMgr.Single().postMsg((int)_eUiMsg.ShowRoleCardPanel, param);
        }
        else if (go == wxShareButton)
        {
            // Sharing goes through UIFamilyControl first, with ShareWeiXin passed as its callback;
            // only that callback posts ShowSharePanel.
            UIFamilyControl familyControl = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
            familyControl.InitData(ShareWeiXin);
        }
        else if (go == backButton)
        {
            UIMgr.Single().postMsg((int)_eUiMsg.BackToMap, null);
        }
    }

    private void ShareWeiXin(object param = null)
    {
        UIMgr.Single().postMsg((int)_eUiMsg.ShowSharePanel, null);
    }
}
