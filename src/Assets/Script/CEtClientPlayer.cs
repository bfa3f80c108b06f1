/*
 * Player entity for the client. On init it attaches under the first home entity and asks the
 * entity manager for the social-sharing, lobby, bag and payment entities, plus the guide entity
 * when guidance is needed. After that it reacts to three messages. A user-data message writes the
 * chosen card, head icon and nick name into the static PlayerData, refreshes whichever lobby and
 * player-info panels are open, saves preferences and uploads data. An info request builds a
 * playerPanelData from PlayerData, RoleCard and BagData for the info panel. An update request
 * posts a password reset over HTTP and handles its JSON reply.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Eb;
using LitJson;

/// <summary>
/// 客户端玩家实体
/// </summary>
public class CEtClientPlayer : CEntity
{
    public CEtClientPlayer(string guid)
    {
        mEntityType = _eEtType.EtPlayer;
        mEntityTypeStr = _eEtType.EtPlayer.ToString();
    }

    public override void Create()
    {
    }

    //--------------------------------------------------------------------------
    public override void init()
    {
        Debug.LogWarning("CEtClientPlayer::   init()");
        regMsg(_MSG_DEFINE_.MSG_UI_SEND_USER);
        regMsg(_MSG_DEFINE_.MSG_UI_REQUEST_PLAYER_INFO);
        regMsg(_MSG_DEFINE_.MSG_OP_REQUEST_UPDATE_INFO);
       
        // Uses the first EtHome entity the manager finds, and setParent attaches the player under
        // it with -1 as the second argument, as the other entities here do.
        CEntity homeEnit = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtHome);
        //玩家是在场景实体1下面
        setParent(homeEnit, -1);
        // Child entities are requested only after the player has its parent. The guide entity
        // comes last and only when PlayerData.IsNeedGuide() returns true.
        mEntityMgr.askCreateEntity(_eEtType.EtSocialAnalysis);
        mEntityMgr.askCreateEntity(_eEtType.EtLobby);
        mEntityMgr.askCreateEntity(_eEtType.EtBagMgr);
        mEntityMgr.askCreateEntity(_eEtType.EtPayment);
        if(PlayerData.IsNeedGuide())
        {
            Debug.LogWarning("PlayerData.IsNeedGuide()");
            mEntityMgr.askCreateEntity(_eEtType.EtGuide);
        }
    }

    //--------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {

    }

    //--------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        // Message ids not listed in the switch are ignored.
        switch(msg_id)
        {
            case _MSG_DEFINE_.MSG_UI_SEND_USER: 
                if(vec_param != null)   
                {
                    // vec_param is read by position: [0] representative card id, [1] head icon,
                    // [2] nick name, then [3] as the male flag via Convert.ToBoolean, so a bool or
                    // a "true"/"false" string both work. A non-string in the first three slots
                    // throws InvalidCastException, and fewer than four items throws
                    // ArgumentOutOfRangeException.
                    SetPlayerData((string)vec_param[0], (string)vec_param[1], (string)vec_param[2],Convert.ToBoolean(vec_param[3]));
                }
                break;
            case _MSG_DEFINE_.MSG_UI_REQUEST_PLAYER_INFO:
                ShowPlayerInfo();
                break;
            case _MSG_DEFINE_.MSG_OP_REQUEST_UPDATE_INFO:
                RestPassword();
                break;
        }
    }

    public void RestPassword()
    {
        Dictionary<string, string> postParam = new Dictionary<string,string>();
        // The request carries no form fields, and its reply goes to HanldeRestPassword.
        HttpHelper.reqeust(NetWorkProtocol.Http_User_Reset_password, postParam, HanldeRestPassword, false, "密码修改中", string.Empty, null);
    }

    public void HanldeRestPassword(string res_data, ReturnState ret_state)
    {
        Debug.Log("HanldeRestPassword state : " + ret_state);
        // There are three outcomes. A failed transport shows a connection prompt. Status "100"
        // stores and shows the new password. Any other status, or any exception while parsing or
        // reading Number, Status or PWD, shows the same network-error prompt.
        if (ret_state == ReturnState.SUCCESS)
        {
            try
            {
                JsonData jd = JsonMapper.ToObject(res_data);
                string id = jd["Number"].ToString();
                string status = jd["Status"].ToString();
                string password = jd["PWD"].ToString();
                if (status == "100")
                {
                    // The new password is saved under the AccountPassword key in PlayerPrefs
                    // first, then handed to UIParentPay, which CreateOrGetUI opens if it is not
                    // already open.
                    UnityEngine.PlayerPrefs.SetString("AccountPassword", password);
                    UITools.showMessageBox(PromptErrorType.CommoneError, "温馨提示", "密码修改成功！", null, null);
                    UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay")
                                        .ModifyPasswordSuccess(password);
                }
                else
                {
                    UITools.showMessageBox(PromptErrorType.CommoneError, "温馨提示", "网络异常,请查看网络。", null, null);
                }
            }
            catch (Exception e)
            {
                UITools.showMessageBox(PromptErrorType.CommoneError, "温馨提示", "网络异常,请查看网络。", null, null);
            }
        }
        else
        {
            UITools.showMessageBox(PromptErrorType.CommoneError, "提示", "网络连接失败", null, null);
        }
    }

    private void ShowPlayerInfo()
    {
        UIPlayerInfo ui = UIMgr.Single().CreateOrGetUI<UIPlayerInfo>(ClientGlobalData.UIPrefabPath + "UIPlayerInfo");

        playerPanelData _data = new playerPanelData();
        //此时用户名与 uid 相等
        CEtClientLogin loginEntity = ((CEtClientLogin)CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtLogin));
        _data.accountName = PlayerData.uid;
        _data.playerIconName = PlayerData.headIcon;

        // If no role card matches representCardId, the nick name and all role-card fields keep
        // their defaults, but the panel is still initialised.
        RoleCardItem card_item = RoleCard.Instance.getRoleCardInfo(PlayerData.representCardId);
        if (card_item != null)
        {
            _data.nickName = card_item.name;
            _data.roleCardIcon = card_item.roleIconSpriteName;
            _data.roleCardBg = card_item.cardBgSpriteName;
            _data.roleCardNickname = card_item.roleName;
            _data.roleCardTitle = card_item.roleTitle;
        }
        // Counts become strings by concatenating with an empty string, e.g. a dictionary with 12
        // entries gives "12".
        _data.wordCardNum = BagData.dictZiCard.Count + "";
        _data.roleCardNum = BagData.dictRoleCard.Count + "";
        _data.shellNumber = BagData.dictZiCard.Count + "";
        ui.InitData(_data);
    }

    private void SetPlayerData(string represent_card_id, string head_icon, string nick_name,bool isMale)
    {
        PlayerData.representCardId = represent_card_id;
        PlayerData.headIcon = head_icon;
        PlayerData.nickName = nick_name;
        // The result of GetUI is null-checked, so the lobby and player-info views are refreshed
        // only when a panel is returned.
        UILobby lobby = UIMgr.Single().GetUI<UILobby>();
        if (lobby != null)
        {
            lobby.SetUserData(nick_name, head_icon, BagData.dictZiCard.Count);
        }
        UIPlayerInfo uiPlayer = UIMgr.Single().GetUI<UIPlayerInfo>();
        if(uiPlayer)
        {
            // The info panel is updated only when the representative card is found; otherwise it
            // keeps its previous values.
            RoleCardItem card_item = RoleCard.Instance.getRoleCardInfo(PlayerData.representCardId);
            if (card_item != null)
            {
                uiPlayer.SetUserData(head_icon, nick_name, card_item.cardBgSpriteName,
                                                            card_item.roleIconSpriteName,
                                                            card_item.roleName);
            }
        }
        // After the data is set, the lobby gets the PK guide with id "121" and the card-selection
        // UI is closed. Preferences are then saved and data uploaded, in that order.
        if (lobby != null)
        {
            lobby.ShowPKGuide("121");
        }
        UIMgr.Single().DestroyUI<UISelectCardRole>();
        //保存设置
        PlayerPreferManager.Instance.SavePlayerPreferInfo();
        //上传数据
        UploadHelper.Instance.UploadData();
        //数据分析实体保存数据
        CEtClientDataAnalysis analysisEntity = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtDataAnalysis);
        // The data-analysis entity is found by type and cast directly, then given the uid and the
        // male flag from the message.
        analysisEntity.SetUserInfo(PlayerData.uid,isMale);
    }
           
    //--------------------------------------------------------------------------
    private void _onPlayerPropChanged(CPropertyBase prop, object param)
    {
    }

    //--------------------------------------------------------------------------
    public override void release()
    {
        // Releasing the player entity clears the static PlayerData.
        PlayerData.Reset();
    }
}


//------------------------------------------------------------------------------
/// <summary>
/// 客户端玩家实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientPlayerFactory : CEntityFactory
{
    public CEtClientPlayerFactory()
    {
    }

    public override short getEntityType()
    {
        // The type id is the EtPlayer enum value cast to short.
        return (short)_eEtType.EtPlayer;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtPlayer.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        // load_data is passed by ref, but only its entity_guid is read.
        CEtClientPlayer entity = new CEtClientPlayer(load_data.entity_guid);
        return entity;
    }
}
