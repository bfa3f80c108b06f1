/*
 * Invite-friends entity, attached under the main-line entity, answering two messages. An invite
 * message opens the family-control panel and hands it parseData, which builds three invite-code
 * entries and opens the invite-number panel. A submit message posts the entered code to the
 * server, and a status of 100 marks the player as invited and updates that panel. The two panel
 * fields carry the opened panels between these steps.
 */
using System;
using System.Collections.Generic;
using Eb;
using LitJson;
using UnityEngine;

public class CEtInviteFriends : CEntity
{
    /// <summary>
    /// Set by parseData. ResReg calls into it after a successful submit, so that path expects the
    /// invite-number panel to have been opened first.
    /// </summary>
    private UIInviteNumber UiInviteNumber;
    private UIFamilyControl UiFamilyControl;
    //------------------------------------------------------------------------------
    public CEtInviteFriends(string guid)
    {
        mEntityType = _eEtType.EtInviteFriends;
        mEntityTypeStr = _eEtType.EtInviteFriends.ToString();
    }

    //------------------------------------------------------------------------------
    public override void Create()
    {
    }

    //------------------------------------------------------------------------------
    public override void init()
    {
        regMsg(_MSG_DEFINE_.MSG_OP_INVITE_FREINDS);
        regMsg(_MSG_DEFINE_.MSG_OP_SUBMIT_INVITE_CODE);
        CEntity mainLineEnit = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtMainLine);
        //属于场景下一层级 setparent(parent,-1)
        setParent(mainLineEnit, -1);
    }

    //------------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {
    }

    //------------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        switch (msg_id)
        {
            case _MSG_DEFINE_.MSG_OP_INVITE_FREINDS:    //点击了分享链接FamilyControl
                Debug.LogWarning("ShowInviteFriendPanel");
                showFamillyControl();
                break;
                case _MSG_DEFINE_.MSG_OP_SUBMIT_INVITE_CODE:    //点击了提交获取数字按钮
                if (vec_param != null)
                {
                    Debug.LogWarning("SubmitInviteCode");
                    // The code is taken from vec_param[0] with Convert.ToString, and a null list
                    // is skipped.
                    SubmitInviteCode(Convert.ToString(vec_param[0]));
                }                
                break;
        }
    }
    /// <summary>
    /// 显示家长控制界面
    /// </summary>
    private void showFamillyControl()
    {
        UiFamilyControl = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
        UiFamilyControl.InitData(this.parseData);
    }
    private void parseData(object param = null)
    {
        List<InviteNumberData> InviteNumbersList = new List<InviteNumberData>();
        // The first entry uses the player's own yaoQingMaCode and inviteCodeID. The other two use
        // id 1 and the uid with "2" and "3" appended, e.g. uid "u7" gives "u72" and "u73".
        InviteNumberData InviteNumberInfo = new InviteNumberData(1, PlayerData.yaoQingMaCode, PlayerData.inviteCodeID);
        InviteNumberData InviteNumberInfo2 = new InviteNumberData(1, PlayerData.uid + "2", 1);
        InviteNumberData InviteNumberInfo3 = new InviteNumberData(1, PlayerData.uid + "3", 1);
        InviteNumbersList.Add(InviteNumberInfo);
        InviteNumbersList.Add(InviteNumberInfo2);
        InviteNumbersList.Add(InviteNumberInfo3);


        UiInviteNumber = UIMgr.Single().CreateOrGetUI<UIInviteNumber>(ClientGlobalData.UIPrefabPath + "UIInviteNumber");
        // The panel gets the list and whether the player has already been invited by someone else.
        UiInviteNumber.InitData(InviteNumbersList, PlayerData.IsInvitedByOther);
    }

    private void SubmitInviteCode(string inviteCode)
    {
        Debug.Log(inviteCode);
        Dictionary<string, string> postParam = new Dictionary<string, string>();
        // The code is sent as the yaoQingMaCode form field, and ResReg handles the reply.
        postParam["yaoQingMaCode"] = inviteCode;
        HttpHelper.reqeust(ClientGlobalData.ServerAddress + "apiclient/proxy-fillYaoQingMa.php", postParam, this.ResReg, false, "加载中", string.Empty, null);
    }

    //填写邀请码回调
    private void ResReg(string res_data, ReturnState ret_state)
    {
        // Only SUCCESS is handled. Status "100" sets PlayerData.IsInvitedByOther before the panel
        // is updated with it. Other statuses show a failure prompt, and other return states do
        // nothing.
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                {
                    JsonData jd = JsonMapper.ToObject(res_data);
                    string status = jd["Status"].ToString();
                    if (status == "100")
                    {
                        UITools.showMessageBox(PromptErrorType.NetworkError, "系统提示", "填写成功!");
                        PlayerData.IsInvitedByOther = true;
                        UiInviteNumber.ChangehadInvitedByOtherState(PlayerData.IsInvitedByOther);
                    }
                    else
                    {
                        UITools.showMessageBox(PromptErrorType.NetworkError, "系统提示", "填写失败!");
                    }
                    break;
                }

        }
    }


    //------------------------------------------------------------------------------
    public override void release()
    {
    }
}

//------------------------------------------------------------------------------
/// <summary>
/// 客户端邀请好友实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientInviteFriendsFactory : CEntityFactory
{
    public CEtClientInviteFriendsFactory()
    {
    }

    public override short getEntityType()
    {
        // The type id is EtInviteFriends cast to short.
        return (short)_eEtType.EtInviteFriends;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtInviteFriends.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        CEtInviteFriends entity = new CEtInviteFriends(load_data.entity_guid);
        return entity;
    }
}
