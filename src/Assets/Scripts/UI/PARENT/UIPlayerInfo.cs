/*
 * Displays the player's account, nickname, card counts, shells, role card, experience and level,
 * and handles the panel's buttons. Awake clears the card labels and sprites, shows experience and
 * level from PlayerData, and registers keyboard navigation; Start wires six buttons to onClick.
 * InitData or SetUserData later fill the fields, and playerPanelData carries the values with
 * defaults. Keyboard confirm and pointer clicks share onClick, which closes the panel, opens the
 * role picker, clears the asset cache after confirmation, or posts UIMgr messages.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The field initializers are the values InitData shows for any field the caller leaves unset.
/// </summary>
public class playerPanelData
{
    public string accountName = "accountName";
    public string nickName = "nickName";
    public string wordCardNum = "1";
    public string roleCardNum = "1";
    public string shellNumber = "1";
    public string roleCardBg = "character card_mo_01";
    public string roleCardIcon = "card_leiGong";
    public string roleCardNickname = string.Empty;
    public string roleCardTitle = string.Empty;
    public string playerIconName = "shiHou-head";

    /// <summary>
    /// Joins the fields with '_', but leaves out shellNumber and playerIconName.
    /// </summary>
    public string ToString()
    {
        return accountName + "_" + nickName + "_" + wordCardNum + "_" + roleCardNum
            + "_" + roleCardBg + "_" + roleCardIcon + "_" + roleCardNickname + "_" + roleCardTitle;
    }
}

public class UIPlayerInfo : UIKeyBoardBase
{
    public UILabel accountNameLabel;

    public UILabel nickNameLabel;

    public UILabel wordCardNumLabel;

    public UILabel roleCardNumLabel;

    public UILabel shellNumber;

    public UISprite roleCardBgSprite;

    public UISprite roleCardIconSprite;

    public UILabel roleCardNicknameLabel;

    public UILabel roleCardTitleLabel;

    public UILabel PlayerExpNum;

    public UILabel playerLevelNum;

    public GameObject changeIconButton;
    public GameObject closeButton;
    public GameObject changeHeadBtn;
    public GameObject clearCacheBtn;
    //赚取贝壳
    public GameObject RoleCardButton;

    //我的汉字
    public GameObject WordCardButton;

    public List<GameObject> buttons;

    void Awake()
    {
        // Clears the card labels and sprites so they stay blank until InitData; shellNumber keeps
        // its prefab text.
        accountNameLabel.text = string.Empty;
        nickNameLabel.text = string.Empty;
        wordCardNumLabel.text = string.Empty;
        roleCardNumLabel.text = string.Empty;
        roleCardBgSprite.spriteName = string.Empty;
        roleCardIconSprite.spriteName = string.Empty;
        roleCardNicknameLabel.text = string.Empty;
        roleCardTitleLabel.text = string.Empty;

        PlayerExpNum.text = PlayerData.curExp + "";
        playerLevelNum.text = PlayerData.curGrade + "";

        roleCardTitleLabel.gameObject.SetActive(true);

        ShowFisrtButtonEvent = ShowFisrtButton;

        moveLeftEvent = MoveLeft;
        moveRightEvent = MoveRight;

        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;
        triggerClickEvent = TriggerClickEvent;

    }



    void Start()
    {
        UiHelper.onClick(onClick, changeIconButton, closeButton, changeHeadBtn, clearCacheBtn, RoleCardButton, WordCardButton);
    }

    public GameObject ShowFisrtButton()
    {
        if (buttons.Count > 0)
        {
            return buttons[0];
        }
        return null;
    }

    /// <summary>
    /// Shared by all four move handlers: up and down step through buttons exactly as left and right
    /// do. For example, with 4 buttons, Down from index 3 wraps to 0.
    /// </summary>
    private int curRightOrLeftID;

    private GameObject MoveRight()
    {

        curRightOrLeftID++;

        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }

        var button = buttons[curRightOrLeftID];

        Debug.Log(button.name);

        return button;
    }

    private GameObject MoveLeft()
    {
        curRightOrLeftID--;

        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }

        var button = buttons[curRightOrLeftID];

        Debug.Log(button.name);

        return button;
    }


    #region MoveUp

    private int curUpOrDownID;

    private GameObject MoveDown()
    {
        curRightOrLeftID++;

        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }

        var button = buttons[curRightOrLeftID];

        Debug.Log(button.name);

        return button;

    }

    private GameObject MoveUp()
    {
        curRightOrLeftID--;

        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }

        var button = buttons[curRightOrLeftID];


        Debug.Log(button.name);

        return button;
    }


    #endregion

    private void TriggerClickEvent(GameObject go)
    {
        // Resetting to 0 after a confirm means the next Right or Down focuses buttons[1].
        curUpOrDownID = 0;
        curRightOrLeftID = 0;

        onClick(go);
    }

    /// <summary>
    /// 设置用户数据
    /// </summary>
    /// <param name="data"></param>
    public void InitData(playerPanelData data)
    {
        accountNameLabel.text = data.accountName;
        nickNameLabel.text = data.nickName;
        wordCardNumLabel.text = data.wordCardNum;
        roleCardNumLabel.text = data.roleCardNum;
        shellNumber.text = data.shellNumber;
        roleCardBgSprite.spriteName = data.roleCardBg;
        // The atlas is set before the sprite name, so the icon name resolves in the atlas that
        // holds it.
        roleCardIconSprite.atlas = AtlasManager.Instance.GetAtlasBySpriteName(data.roleCardIcon);
        roleCardIconSprite.spriteName = data.roleCardIcon;
        roleCardNicknameLabel.text = data.roleCardNickname;
        // The title label is filled from data.nickName, not from data.roleCardTitle.
        roleCardTitleLabel.text = data.nickName;
    }

    /// <summary>
    /// 更改名字和卡牌
    /// </summary>
    public void SetUserData(string head_icon, string nick_name, string card_back, string card_role_name, string card_role_desn)
    {
        // Updates only the name and card fields; the title label again mirrors the nickname.
        nickNameLabel.text = nick_name;
        roleCardBgSprite.spriteName = card_back;
        roleCardIconSprite.atlas = AtlasManager.Instance.GetAtlasBySpriteName(card_role_name);
        roleCardIconSprite.spriteName = card_role_name;
        roleCardNicknameLabel.text = card_role_desn;
        roleCardTitleLabel.text = nick_name;
    }

    private void DelayDestroy()
    {
        UIMgr.Single().DestroyUI<UIPlayerInfo>();
    }

    private void onClick(GameObject go)
    {
        if (go == closeButton)
        {
            // Close waits 0.2 s before UIMgr destroys the panel.
            UITools.delayDo(0.2f, DelayDestroy);
        }
        else if (go == changeIconButton)
        {
            // Opens or reuses the role picker and passes it the current represent card id and the
            // invite flag.
            var obj = UIMgr.Single().CreateOrGetUI<UISelectCardRole>(ClientGlobalData.UIPrefabPath + "UISelectCardRole");
            obj.InitData(PlayerData.representCardId, PlayerData.IsInvitedByOther);
        }
        else if (go == clearCacheBtn)
        {
            UITools.showMessageBox(PromptErrorType.SelectMode, "提示", "是否要清理缓存?\n用户数据和进度不会丢失哦！", ConfirmCallBack);
        }
        else if (go == changeHeadBtn)
        {
            Debug.Log("更换头像");
        }
        else if (go == RoleCardButton)
        {
            // The two card buttons post UIMgr messages 12 and 13, with arguments 1 and 11.
            var param = new List<object>();
            param.Add(1);
            UIMgr.Single().postMsg(12, param);
        }
        else if (go == WordCardButton)
        {
            var param = new List<object>();
            param.Add(11);
            UIMgr.Single().postMsg(13, param);
        }
    }

    /// <summary>
    /// Unloads the loaded bundles before Caching.CleanCache, so no cached file is still in use when
    /// it is deleted, then reports completion; PlayerData is not touched.
    /// </summary>
    private void ConfirmCallBack(object o)
    {
        Debug.Log("ConfirmCallBack");
        AssetBundleManager.Instance.UnLoadBundleResoure();
        Caching.CleanCache();

        UITools.showMessageBox(PromptErrorType.CommoneError, "系统提示", "缓存清理完毕!");
    }
}
