/*
 * Runs the pay screen. Menu buttons switch between named panels, and side buttons get highlighted.
 * Price and description labels are filled, a grid of map items is built with their Status flags,
 * and clicks on buy, share, logout, password and close buttons are routed. Awake picks the TV or
 * non-TV button set from the platform type. Start wires the click handlers and hands the
 * keyboard-navigation callbacks to UIKeyBoardBase. A menu click goes through
 * HandleClickMenuButton, which refreshes the map flags, restyles both menu lists, shows the
 * matching panel and posts a UIMgr message. mIsInParentKnowPage, set by menu clicks, gates up/down
 * navigation over witchButtons, while left/right cycles mButtons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

public class UIParentPay : UIKeyBoardBase
{

    /// <summary>
    /// 保存所有的面板的gameObject
    /// </summary>
    public List<GameObject> panles;

    /// <summary>
    /// 左侧准备按钮
    /// </summary>
    public List<GameObject> witchButtons;

    //家长大页面的菜单栏左上角的按钮
    public List<GameObject> menuButtons;

    public List<GameObject> mTVBtns;//TV计费平台专用

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject closeButton;

    public GameObject mTVPlatformBtn;
    public GameObject mOtherPlatformBtn;
    public GameObject mTiYan;
    public GameObject mAccountSet;

    public UIPanel uiPanel;

    public UIGrid grid;

    public GameObject pingJiaWoMen_Button3;

    public GameObject huiFuGouMai_Button_1;

    public GameObject huiFuGouMai_Button_249;

    public GameObject huiFuGouMai_Button_Each;

    public GameObject Button_1_buy;

    public GameObject Button_249_buy;

    public UILabel leftTop;

    public UILabel leftBottom;

    public UILabel rightTop;

    public UILabel rightBottom;

    public UILabel Sprice_1;

    public UILabel Sprice_249;

    /// <summary>
    /// 限时特价
    /// </summary>
    public UILabel leftTop_249;

    /// <summary>
    /// 限时特价
    /// </summary>
    public UILabel leftBottom_249;

    /// <summary>
    /// 限时特价
    /// </summary>
    public UILabel rightTop_249;

    /// <summary>
    /// 限时特价
    /// </summary>
    public UILabel leftBottom_each;

    /// <summary>
    /// 限时特价
    /// </summary>
    public UILabel rightTop_each;

    public GameObject TestShare;

    public GameObject logoutButton;

    public GameObject restPasswordButton;

    private List<PaymentData> mPaymentDatas;

    public UILabel userPassword;

    public UILabel userId_Lable;

    /// <summary>
    /// 所有图标的集合，只要拥有BoxCollider组件，都自动加上去，对应箭头的遥感控制
    /// </summary>
    public List<GameObject> mButtons;

    /// <summary>
    /// Carries the text for one price block: four description strings, in which '*' marks a line
    /// break, and two price strings, read by the Set*Info methods.
    /// </summary>
    public class gouMai
    {
        public string leftTop;

        public string leftBottom;

        public string rightTop;

        public string rightBottom;

        public string Sprice_1;

        public string Sprice_249;

        public string ToString()
        {
            return leftTop + "-" + leftBottom + "-" + rightTop + "-" + rightBottom + " Sprice_1->" + Sprice_1 + " Sprice_249->" + Sprice_249;
        }
    }


    #region TV计费平台专用

    /// <summary>
    /// Index into mButtons for left/right moves. It starts at 0, so the first MoveRight lands on
    /// mButtons[1], while ShowFisrtButton supplies mButtons[0].
    /// </summary>
    private int curRightOrLeftID;

    #endregion

    /// <summary>
    /// True only on GamePlatformType.TV_Set_Platform. It decides whether mTVBtns or menuButtons
    /// drive ShowModuleByID, and which platform buttons are visible.
    /// </summary>
    private bool mIsTVPlatform;

    void Awake()
    {
        // On TV only mTVPlatformBtn stays visible. Otherwise mOtherPlatformBtn, mTiYan and
        // mAccountSet show and mTVPlatformBtn is hidden.
        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            mIsTVPlatform = true;
        }


        mTVPlatformBtn.SetActive(mIsTVPlatform);
        mOtherPlatformBtn.SetActive(!mIsTVPlatform);
        mTiYan.SetActive(!mIsTVPlatform);
        mAccountSet.SetActive(!mIsTVPlatform);

    }

    /// <summary>
    /// Sets each map item's Status from PlayerData.curPayID and returns the items in a new list.
    /// newDatas[i].Status is assigned through the list indexer, so BigMapItem must be a class. That
    /// means the items in datas are changed themselves, and callers that drop the return value
    /// still see the new flags.
    /// </summary>
    public List<BigMapItem> updateMapInfo(List<BigMapItem> datas)
    {
        var newDatas = new List<BigMapItem>();

        // curPayID 2, 10 or 24 sets every item on.
        if (PlayerData.curPayID == 2 || PlayerData.curPayID == 10 || PlayerData.curPayID == 24)
        {
            foreach (BigMapItem item in datas)
            {
                var tmp = item;
                tmp.Status = true;
                newDatas.Add(tmp);
            }
        }
        else if (PlayerData.curPayID == 0 || PlayerData.curPayID == 11 || PlayerData.curPayID == 1)
        {
            // curPayID 0, 1 or 11 sets only the item with ID 1 on.
            foreach (BigMapItem item in datas)
            {
                var tmp = item;
                tmp.Status = item.ID == 1 ? true : false;
                newDatas.Add(tmp);
            }
        }
        else if (PlayerData.curPayID > 11 && PlayerData.curPayID < 24)
        {
            // curPayID 12 to 23 sets items with ID up to curPayID - 10 on; for example, 15 sets
            // IDs up to 5 on and 6 and above off. Any other curPayID matches no branch, so the
            // list comes back empty and no item is changed.
            foreach (BigMapItem item in datas)
            {
                var tmp = item;
                tmp.Status = item.ID <= (PlayerData.curPayID - 10) ? true : false;
                newDatas.Add(tmp);
            }
        }


        // Item ID 0 is then overridden: it is on when curPayID is 2, otherwise on only if
        // PlayerData.hadPayPK. This loop runs over newDatas, so it has an effect only when a
        // branch above filled the list.
        for (int i = 0; i < newDatas.Count; i++)
        {
            if (newDatas[i].ID == 0)
            {
                if (PlayerData.curPayID != 2)
                {
                    if (PlayerData.hadPayPK)
                    {
                        newDatas[i].Status = true;
                    }
                    else
                    {
                        newDatas[i].Status = false;
                    }
                }
                else
                {
                    newDatas[i].Status = true;
                }
            }
        }

        return newDatas;
    }


    void Start()
    {
        // Posts ShowPayAllPanel with 1, the same message a click on Switch_Button_Buy_Switch_1
        // sends.
        var list = new List<object>();
        list.Add(1);
        UIMgr.Single().postMsg(Convert.ToInt32(_eUiMsg.ShowPayAllPanel), list);

        huiFuGouMai_Button_1.gameObject.SetActive(false);
        huiFuGouMai_Button_249.gameObject.SetActive(false);
        huiFuGouMai_Button_Each.gameObject.SetActive(false);

        userPassword.text = "点击按钮修改密码。";

        pingJiaWoMen_Button3.gameObject.SetActive(ModuleVisibleStateData.Instance.PingJiaState);

        userId_Lable.text = PlayerData.uid;

        foreach (var button in witchButtons)
        {
            UiHelper.onClick(HandleClickButton, button);
        }

        foreach (var go in menuButtons)
        {
            UiHelper.onClick(HandleClickMenuButton, go);
        }

        // TV menu buttons share HandleClickMenuButton with menuButtons, so both lists go through
        // the same name checks.
        foreach (var go in mTVBtns)
        {
            UiHelper.onClick(HandleClickMenuButton, go);
        }

        UiHelper.onClick(HandleHuiFuEvent, huiFuGouMai_Button_1, huiFuGouMai_Button_249,
            huiFuGouMai_Button_Each, pingJiaWoMen_Button3, Button_1_buy, Button_249_buy, TestShare, logoutButton, closeButton,
            restPasswordButton);



        // Each navigation function returns the GameObject to focus next, or null to signal no
        // move.
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveLeftEvent = MoveLeft;
        moveRightEvent = MoveRight;

        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;

        triggerClickEvent = TriggerClickEvent;

    }

    /// <summary>
    /// Highlights witchButtons[index] and opens the menu page at the same index; on TV it always
    /// opens mTVBtns[0], whatever the index. index must be valid for witchButtons and, off TV, for
    /// menuButtons.
    /// </summary>
    public void ShowModuleByID(int index)
    {

        SetColliderBox(witchButtons[index]);

        if (!mIsTVPlatform)
        {
            HandleClickMenuButton(menuButtons[index]);
        }
        else
        {
            HandleClickMenuButton(mTVBtns[0]);
        }

    }

    /// <summary>
    /// Gives the first focus target, or null when mButtons is empty.
    /// </summary>
    public GameObject ShowFisrtButton()
    {
        if (mButtons.Count > 0)
        {
            return mButtons[0];
        }
        return null;
    }

    /// <summary>
    /// Steps forward with wrap-around: with 3 buttons, index 2 becomes 3 and is reset to 0.
    /// mButtons must not be empty, since index 0 is still read after the wrap.
    /// </summary>
    private GameObject MoveRight()
    {

        curRightOrLeftID++;

        if (curRightOrLeftID >= mButtons.Count)
        {
            curRightOrLeftID = 0;
        }

        var button = mButtons[curRightOrLeftID];

        Debug.Log(button.name);

        return button;
    }

    /// <summary>
    /// Steps back with wrap-around: index 0 becomes -1 and is reset to Count - 1.
    /// </summary>
    private GameObject MoveLeft()
    {
        curRightOrLeftID--;

        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = mButtons.Count - 1;
        }

        var button = mButtons[curRightOrLeftID];

        Debug.Log(button.name);

        return button;
    }

    #region MoveUp

    /// <summary>
    /// Starts at -1, so the first MoveDown lands on witchButtons[0] and the first MoveUp (-2,
    /// wrapped) on the last button.
    /// </summary>
    private int curUpOrDownID = -1;

    /// <summary>
    /// Cycles witchButtons only while mIsInParentKnowPage is set; otherwise it returns null and
    /// leaves the index as it was.
    /// </summary>
    private GameObject MoveDown()
    {
        if (mIsInParentKnowPage)
        {
            curUpOrDownID++;

            if (curUpOrDownID >= witchButtons.Count)
            {
                curUpOrDownID = 0;
            }

            var button = witchButtons[curUpOrDownID];


            Debug.Log("curUpOrDownID : " + curUpOrDownID);

            return button;
        }
        return null;

    }

    private GameObject MoveUp()
    {
        if (mIsInParentKnowPage)
        {
            curUpOrDownID--;

            if (curUpOrDownID < 0)
            {
                curUpOrDownID = witchButtons.Count - 1;
            }

            var button = witchButtons[curUpOrDownID];

            Debug.Log("curUpOrDownID : " + curUpOrDownID);

            return button;
        }
        return null;

    }


    #endregion

    /// <summary>
    /// A keyboard confirm fires UIToggle.OnClick first, so toggles change state as with a pointer
    /// click. The object then goes to all three click handlers. The purchase handler acts only on
    /// buttons it matches, but the menu and side-button handlers restyle their whole lists for any
    /// object passed.
    /// </summary>
    private void TriggerClickEvent(GameObject go)
    {
        if (go.GetComponent<UIToggle>() != null)
        {
            go.GetComponent<UIToggle>().OnClick();
        }

        HandleClickMenuButton(go);
        HandleClickButton(go);
        HandleHuiFuEvent(go);
    }

    /// <summary>
    /// Stores the payment list that ResetGrid later hands to each UIMapInfoItem; if the grid is
    /// built before this call, the items receive null.
    /// </summary>
    public void InitData(List<PaymentData> paymentDatas,string userID)
    {
        mPaymentDatas = paymentDatas;

        userId_Lable.text = PlayerData.uid;
    }

    /// <summary>
    /// Set true by the Switch_Button_Know_Switch_4 menu and false by Switch_Button_Buy_Switch_1.
    /// Other menus leave it unchanged, so up/down keeps cycling witchButtons after moving from page
    /// 4 to the AccountSet page.
    /// </summary>
    private bool mIsInParentKnowPage;

    private void HandleClickButton(GameObject go)
    {
        SetColliderBox(go);
    }

    /// <summary>
    /// True only while PayEachTime_panel_5 is showing; every recognised menu name sets it.
    /// </summary>
    public bool mIsPayChapterPage = false;

    /// <summary>
    /// Maps a menu button name to the panel to show. An unknown name changes neither the panels nor
    /// mIsPayChapterPage.
    /// </summary>
    private void ShowPanleByButton(GameObject go)
    {
        if (go.name == "Switch_Button_Buy_Switch_1")
        {
            mIsPayChapterPage = false;
            GetPanle("Buy_panel_1");
        }
        else if (go.name == "Switch_Button_tiyan_Switch_2")
        {
            mIsPayChapterPage = false;
            GetPanle("Buy_panel_tiyan_2");
        }
        else if (go.name == "Switch_Button_AccountSet_3")
        {
            mIsPayChapterPage = false;
            GetPanle("AccountSet_panel_3");
        }
        else if (go.name == "Switch_Button_Know_Switch_4")
        {
            mIsPayChapterPage = false;
            GetPanle("ParentKnow_panel_4");
        }
        else if (go.name == "Switch_Button_Know_Switch_5")
        {
            mIsPayChapterPage = true;
            GetPanle("PayEachTime_panel_5");
        }
        else if (go.name == "Switch_setting_Switch_6")
        {
            mIsPayChapterPage = false;
            GetPanle("setting_panel_6");
        }
    }

    /// <summary>
    /// Activates every panel whose name equals name and deactivates the rest, so one panel stays
    /// visible when names are unique; with no match, all panels are hidden.
    /// </summary>
    private void GetPanle(string name)
    {
        for (int i = 0; i < panles.Count; i++)
        {
            var panle = panles[i];

            if (panle.name == name)
            {
                panle.gameObject.SetActive(true);
            }
            else
            {
                panle.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 点击大页面 切页面
    /// </summary>
    /// <param name="go"></param>
    private void HandleClickMenuButton(GameObject go)
    {

        // Refreshes Status on the shared MainLineBigMapConfig items. They are changed in place, so
        // the returned list can be dropped.
        updateMapInfo(MainLineBigMapConfig.Instance.MapInfo);

        // go belongs to at most one of the two lists; in the other list every button ends up with
        // its collider enabled and its mask shown.
        SetMenuColliderBox(go, mTVBtns);
        SetMenuColliderBox(go, menuButtons);

        //显示点击图标对应面板
        ShowPanleByButton(go);


        if (go.name == "Switch_Button_Buy_Switch_1")
        {
            mIsInParentKnowPage = false;
            var list = new List<object>();
            list.Add(1);
            UIMgr.Single().postMsg(Convert.ToInt32(_eUiMsg.ShowPayAllPanel), list);
        }
        else if (go.name == "Switch_Button_tiyan_Switch_2")
        {
            var list = new List<object>();
            list.Add(0);
            UIMgr.Single().postMsg(Convert.ToInt32(_eUiMsg.ShowTryPayPanel), list);
        }
        else if (go.name == "Switch_Button_AccountSet_3")
        {

        }
        else if (go.name == "Switch_Button_Know_Switch_4")
        {
            mIsInParentKnowPage = true;
            // Opening page 4 highlights the first witch button, but curUpOrDownID is not reset, so
            // the next up/down move continues from its last value.
            SetColliderBox(witchButtons[0]);
        }
        else if (go.name == "Switch_Button_Know_Switch_5")
        {
            var list = new List<object>();
            list.Add(2);
            UIMgr.Single().postMsg(Convert.ToInt32(_eUiMsg.ShowPayEachPanel), list);
            // Page 5 also rebuilds the map grid after posting ShowPayEachPanel.
            InitPayEachOther();
        }
    }

    /// <summary>
    /// Runs when the password prompt is confirmed: it posts message 34 to UIMgr and then closes the
    /// message box.
    /// </summary>
    private void ConfirmCallBack(object param)
    {
        UIMgr.Single().postMsg(34, null);
        UIMgr.Single().DestroyUI<UIMessageBox>();
    }

    private void DelayDestroy()
    {
        UIMgr.Single().DestroyUI<UIParentPay>();
    }

    private void HandleHuiFuEvent(GameObject go)
    {
        // Buttons are matched by reference; an object that matches none does nothing.
        if (go == huiFuGouMai_Button_1)

        {
            UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask");
        }
        else if (go == huiFuGouMai_Button_249 || go == huiFuGouMai_Button_Each)
        {
            Debug.LogWarning("HUIFUGOUMAI");
            UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask");
        }
        else if (go == pingJiaWoMen_Button3)
        {
            Debug.Log("android点击评价按钮");
        }//惊喜价购买1个汉字
        else if (go == Button_1_buy)
        {

            Debug.Log("惊喜价购买");
            var list = new List<object>();
            list.Add(1);
            // Both buy buttons post message 24; the list argument, 1 or 2, tells them apart.
            UIMgr.Single().postMsg(24, list);
        }//极限价购买249
        else if (go == Button_249_buy)
        {
            var list = new List<object>();
            list.Add(2);
            UIMgr.Single().postMsg(24, list);
        }
        else if (go == TestShare)
        {
            UIMgr.Single().postMsg(Convert.ToInt32(_eUiMsg.ShowSharePanel), null);
        }
        else if (go == logoutButton)
        {
            // Logout posts message 1 and destroys this object at once. Close, by contrast, waits
            // 0.2 s and removes the UI through UIMgr.
            UIMgr.Single().postMsg(1, null);
            Destroy(this.gameObject);
        }
        else if (go == closeButton)
        {
            UITools.delayDo(0.2f, DelayDestroy);
        }
        else if (go == restPasswordButton)
        {
            UITools.showMessageBox(PromptErrorType.SelectMode, "提示", "是否要修改密码?", ConfirmCallBack);
        }
    }


    /// <summary>
    /// 给点击的按钮赋给collider并赋其他按钮collider为null
    /// </summary>
    /// <param name="go"></param>
    private void SetColliderBox(GameObject go)
    {
        foreach (var item in witchButtons)
        {
            // Every witch button needs an Animation child holding Title and Sprite; if one is
            // missing, FindChild yields null and the GetComponent call throws.
            var title = item.transform.FindChild("Animation").FindChild("Title").GetComponent<UISprite>();
            var bgSpr = item.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();

            if (item == go)
            {
                // Swaps the suffix after the last '_': "tab_a_nor" becomes "tab_a_sel". A sprite
                // name without '_' gives LastIndexOf -1 and Substring throws, so every title
                // sprite name must contain '_'.
                title.spriteName = title.spriteName.Substring(0, title.spriteName.LastIndexOf('_')) + "_sel";
                bgSpr.gameObject.SetActive(true);

            }
            else
            {
                // Only the non-selected buttons get their BoxCollider enabled; the selected one's
                // collider keeps whatever state it had.
                item.GetComponent<BoxCollider>().enabled = true;
                title.spriteName = title.spriteName.Substring(0, title.spriteName.LastIndexOf('_')) + "_nor";
                bgSpr.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// HandleClickMenu方法的公用响应方法
    /// </summary>
    /// <param name="go"></param>
    private void SetMenuColliderBox(GameObject go, List<GameObject> btns)
    {
        foreach (var item in btns)
        {
            var sprMask = item.transform.FindChild("Animation").FindChild("mask").GetComponent<UISprite>();
            if (item == go)
            {
                // The clicked menu button loses its collider so it cannot be clicked again while
                // its page shows, and its mask is hidden; every other button is re-enabled and
                // masked.
                go.GetComponent<BoxCollider>().enabled = false;
                sprMask.gameObject.SetActive(false);
            }
            else
            {
                item.GetComponent<BoxCollider>().enabled = true;
                sprMask.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 更改用户密码
    /// </summary>
    /// <param name="pwd"></param>
    public void ModifyPasswordSuccess(string pwd)
    {
        userPassword.text = "密码:" + pwd;
    }

    public void SetTryPayInfo(gouMai item)
    {
        var str1 = item.leftTop;
        // Each '*' becomes a newline, so "A*B" shows as two lines. All four text fields must be
        // non-null for Replace.
        leftTop.text = str1.Replace("*", "\n");

        var str2 = item.leftBottom;
        str2 = str2.Replace("*", "\n");
        leftBottom.text = str2;

        var str3 = item.rightTop;
        str3 = str3.Replace("*", "\n");
        rightTop.text = str3;

        var str4 = item.rightBottom;
        str4 = str4.Replace("*", "\n");
        rightBottom.text = str4;

        Sprice_1.text = "￥" + item.Sprice_1;
    }

    public void SetPayAllInfo(gouMai item)
    {
        var str1 = item.leftTop;
        str1 = str1.Replace("*", "\n");
        leftTop_249.text = str1;

        var str2 = item.leftBottom;
        str2 = str2.Replace("*", "\n");
        leftBottom_249.text = str2;

        var str3 = item.rightTop;
        str3 = str3.Replace("*", "\n");
        rightTop_249.text = str3;

        // The Sprice_249 label is filled from item.Sprice_1; item.Sprice_249 is not read here.
        Sprice_249.text = "￥" + item.Sprice_1;
    }

    public void SetPayEachInfo(gouMai item)
    {
        // Only leftBottom and rightTop of the item are shown on the pay-each page.
        var str2 = item.leftBottom;
        str2 = str2.Replace("*", "\n");
        leftBottom_each.text = str2;

        var str3 = item.rightTop;
        str3 = str3.Replace("*", "\n");
        rightTop_each.text = str3;
    }

    public void InitPayEachOther()
    {
        ResetGrid(updateMapInfo(MainLineBigMapConfig.Instance.MapInfo));
    }

    private void ResetGrid(List<BigMapItem> datas)
    {

        // Destroy only takes effect at the end of the frame, so the children are also detached;
        // otherwise Reposition would still lay out the old items next to the new ones.
        foreach (Transform child in grid.transform)
        {
            Destroy(child.gameObject);
        }

        grid.transform.DetachChildren();


        foreach (var data in datas)
        {
            GameObject itemObj = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "Item/UIMapInfo")) as GameObject;

            var ic = itemObj.GetComponent<UIMapInfoItem>();

            // Setting transform.parent keeps the world transform, so local position and scale are
            // reset right after; the position is then overwritten by grid.Reposition.
            itemObj.transform.parent = grid.transform;

            itemObj.transform.localPosition = Vector3.one;
            itemObj.transform.localScale = Vector3.one;

            // Linking each item to the panel's UIScrollView lets a drag that starts on an item
            // scroll the list.
            itemObj.GetComponent<UIDragScrollView>().scrollView = uiPanel.GetComponent<UIScrollView>();

            ic.InitData(data, mPaymentDatas);
        }

        grid.Reposition();
    }

}
