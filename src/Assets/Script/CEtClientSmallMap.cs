/*
 * Small-map entity. It attaches under the main-line entity and turns each begin-main-line message,
 * which carries a chapter id and that chapter's map-item status, into an action. Playable chapters
 * open the task panel directly, except that in offline mode an Active chapter first fetches the
 * player's data over HTTP and opens the panel only on a status-100 reply. The panel's callback
 * records the study type, loads dialog data, shows a loading screen and starts loading chapter
 * resources. Closed and locked chapters show prompts or other panels chosen by the today-play
 * state and the pay id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Eb;
using LitJson;
/// <summary>
/// 客户端小地图实体
/// </summary>
public class CEtClientSmallMap : CEntity
{
    bool IsLoadSence = false;
    /// <summary>
    /// Chapter id of the last begin-main-line message, kept for UpgradingCourses, which runs later
    /// from a message-box button.
    /// </summary>
    private int mCurSelectChapterID;
    public CEtClientSmallMap(string guid)
    {
        mEntityType = _eEtType.EtSmallMap;
        mEntityTypeStr = _eEtType.EtSmallMap.ToString();
    }

    public override void Create()
    {
    }

    //--------------------------------------------------------------------------
    public override void init()
    {
        regMsg((int)_MSG_DEFINE_.MSG_OP_BEGIN_MAIN_LINE);

        CEntity mainLineEntity = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtMainLine);
        setParent(mainLineEntity, -1);
    }

    //--------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {

    }

    //--------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        switch (msg_id)
        {
            case (int)_MSG_DEFINE_.MSG_OP_BEGIN_MAIN_LINE:
                if (vec_param != null)
                {
                    // [0] goes through Convert.ToInt32, so a string or other numeric type works.
                    // [1] is unboxed straight to int, so a boxed long or string there throws
                    // InvalidCastException.
                    BeginMainLine(Convert.ToInt32(vec_param[0]),(MainLineSmallMapItemStatus)(int)vec_param[1]);
                }
                break;
        }
    }

    private void ShowTaskPanle()
    {
        UITaskPanel ui = UIMgr.Single().CreateOrGetUI<UITaskPanel>(ClientGlobalData.UIPrefabPath + "UITaskPanel");
        Debug.Log(PlayerData.curPlayChapterIndex + " " + PlayerData.curActiveChapterIndex);
        // The panel is told it is today's task only when the played and active chapters match,
        // e.g. 3 and 3 gives true, while 2 and 3 gives false.
        bool isTodayTask = PlayerData.curPlayChapterIndex == PlayerData.curActiveChapterIndex ? true : false;
        ui.initData(isTodayTask,this.CallBack);
    }
    private void CallBack(int resultID)
    {
        ClientGlobalData.curChapterStudyType = (ChapterStudyType)resultID;

        // Dialog data is loaded before the loading screen and resource loading start. The lobby
        // and task panel are destroyed only after loading has been started.
        CClientApp.get().GameDataManager.LoadDataDialogData(PlayerData.curPlayChapterIndex);
        ClientGlobalData.gameState = 0;

        UILoading loading = UIMgr.Single().CreateOrGetUI<UILoading>(ClientGlobalData.UIPrefabPath + "UILoading");

        RoleCardItem cardItem = RoleCard.Instance.RandRoleCard();
        loading.SetRoleCardInfo(cardItem);
        ClientRoot.get().LoadMainLineResource(PlayerData.curPlayChapterIndex);
        UIMgr.Single().DestroyUI<UILobby>();
        UIMgr.Single().DestroyUI<UITaskPanel>();
    }

    private void BeginMainLine(int chapter_id ,  MainLineSmallMapItemStatus status)
    {
        mCurSelectChapterID = chapter_id;
        switch (status)
        {
            case MainLineSmallMapItemStatus.Open:
            case MainLineSmallMapItemStatus.Active:
                // Open and Active share this case. Only an Active chapter in offline mode takes
                // the HTTP path, which sets curPlayChapterIndex at once so ShowTaskPanle reads the
                // chosen chapter when the reply arrives.
                if (ClientGlobalData.OffLineMode && status == MainLineSmallMapItemStatus.Active)
                {
                    RequestUserData();
                    PlayerData.curPlayChapterIndex = chapter_id;
                }
                else
                {
                    // These are the same steps as the success path of HandleResLoginData.
                    ClientGlobalData.playerState = 3;     
                    PlayerData.curPlayChapterIndex = chapter_id;
                    UIMgr.Single().DestroyUI<UISmallMap>();
                    ShowTaskPanle();
                }
                break;
            case MainLineSmallMapItemStatus.Close:
                if (!PlayerData.IsTodayPlay())
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "需通过前一章才能玩此章节");
                }
                else
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "今天已经不能再玩了,请明天继续");
                }
                break;
            case MainLineSmallMapItemStatus.Locked:
                // Locked chapters are handled by pay id. Pay id 0 gets the follow panel for
                // chapter 4, the invite-friends message for chapter 5 when invitation codes are
                // enabled, and otherwise the pay prompt. Pay ids 1 and 11 or above always get the
                // pay prompt, because the inner tests need a pay id of 0 or less. Pay ids 10 and 2
                // get the stay-tuned prompt. Any other value, such as 5 or -1, shows nothing.
                if(PlayerData.curPayID >=11 || PlayerData.curPayID == 1 || PlayerData.curPayID == 0)
                {
                    if(chapter_id==4 && PlayerData.curPayID <= 0)//公众号锁第五章
                    {
                        UIMgr.Single().CreateOrGetUI<UIFollowWeChat>(ClientGlobalData.UIPrefabPath + "UIFollowWeChat");
                    }
                    else if (ModuleVisibleStateData.Instance.InvitationCodeState && chapter_id == 5 && PlayerData.curPayID <= 0)
                    {
                        UIMgr.Single().postMsg(_MSG_DEFINE_.MSG_OP_INVITE_FREINDS);
                    }
                    else
                    {
                        // Confirming the prompt calls UpgradingCourses, with mCurSelectChapterID
                        // still holding this chapter.
                        UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "请付费购买课程", UpgradingCourses);
                    }

                }
                else if(PlayerData.curPayID == 10 || PlayerData.curPayID == 2)
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "敬请期待");
                }
                break;
        }
    }

    /// <summary>
    /// 普通弹出框回调事件 点击确定按钮
    /// </summary>
    /// <param name="param"></param>
    private void UpgradingCourses(object param)
    {
        UIFamilyControl UiFamilyControl = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
        // Chapter ids 8 to 10 set module 1, because 10 is caught by the first test. Ids above 10
        // set module 0, and ids below 8 leave the module id unchanged.
        if (mCurSelectChapterID >= 8 && mCurSelectChapterID <= 10)
        {
            UiFamilyControl.checkFingerMove.FamilyControlModuleID = 1;
        }
        else if (mCurSelectChapterID >= 10)
        {
            UiFamilyControl.checkFingerMove.FamilyControlModuleID = 0;
        }       
    }
        
    //加载玩家基本数据配置
    private void RequestUserData()
    {
        Dictionary<string, string> postParam = new Dictionary<string, string>();
        HttpHelper.reqeust(ClientGlobalData.ServerAddress + "apiclient/proxy-userlogin.php", postParam, this.ResLogin, false, "加载玩家配置", string.Empty, null);
    }

    //加载玩家数据回调
    public void ResLogin(string res_data, ReturnState ret_state)
    {
        // Only SUCCESS and OVERTIME are handled; any other state does nothing. A parsing exception
        // is logged and reported through ExceptionMgr as a password error.
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                {
                    try
                    {
                        HandleResLoginData(res_data);
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.Message);
                        ExceptionMgr.HandleException(NetworkErrorType.PasswordError);
                    }
                    break;
                }
            case ReturnState.OVERTIME:
                {
                    ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime);
                    break;
                }
        }
    }

    private void HandleResLoginData(string res_data)
    {
        // Offline mode is cleared before the status is checked, so it stays off even when the
        // status is not 100.
        ClientGlobalData.OffLineMode = false;
        JsonData jd = JsonMapper.ToObject(res_data);
        // A non-numeric Status throws FormatException here, which ResLogin's catch handles.
        int status = Convert.ToInt32(jd["Status"].ToString());
        if (status == 100)
        {
            PlayerData.CachedOrUploadClientData(jd);
            UnityEngine.PlayerPrefs.SetInt("IsLogIn", 1);
            ClientGlobalData.playerState = 3;
            UIMgr.Single().DestroyUI<UISmallMap>();
            ShowTaskPanle();
        }
        else
        {
            Debug.Log("登录异常");
        }
    }

    public override void release()
    {
        UIMgr.Single().DestroyUI<UISmallMap>();
    }
}


//------------------------------------------------------------------------------
/// <summary>
/// 客户端小地图实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientSmallMapFactory : CEntityFactory
{
    public CEtClientSmallMapFactory()
    {
    }

    public override short getEntityType()
    {
        return (short)_eEtType.EtSmallMap;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtSmallMap.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        CEtClientSmallMap entity = new CEtClientSmallMap(load_data.entity_guid);
        return entity;
    }
}
