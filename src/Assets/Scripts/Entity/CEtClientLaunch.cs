/*
 * Launch entity under the app root that shows the animated welcome screen and fetches the server's
 * module run states. init sets the parent, sends the HTTP request unless offline mode is on,
 * registers its two messages and builds the welcome view. MSG_GOTO_LOGIN_MENU spawns the login
 * entity, while MSG_BACK_WELCOM_MENU tears that entity down and rebuilds the welcome view. The
 * lobby later calls CloseWelcomeView, and ShowCollider re-enables the welcome screen's box
 * collider.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Eb;

public class CEtClientLaunch : CEntity
{
    private GameObject welcome;
    public CEtClientLaunch(string guid)
    {
        mEntityType = (short)_eEtType.EtLaunch;
        mEntityTypeStr = _eEtType.EtLaunch.ToString();
    }

    public override void Create()
    {
        
    }

    public override void init()
    {
        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtApp);
        setParent(parent);

        CheckServerRunState();

        regMsg((int)_eEntityMsg.MSG_GOTO_LOGIN_MENU);
        regMsg((int)_eEntityMsg.MSG_BACK_WELCOM_MENU);
        CreateWelcomView();
    }

    public override void update(float elapsed_tm)
    {
        
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
        if (msg_id == (int)_eEntityMsg.MSG_GOTO_LOGIN_MENU)
        {
            mEntityMgr.askCreateEntity(_eEtType.EtLogin);
        }
        else if (msg_id == (int)_eEntityMsg.MSG_BACK_WELCOM_MENU)
        {
            // A login entity must exist here, because the lookup result is used directly.
            Eb.CEntity entity = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtLogin);
            entity.askDestroy();
            CreateWelcomView();
        }
    }


    private void CheckServerRunState()
    {
        if (!ClientGlobalData.OffLineMode)
        {
            HttpHelper.reqeust(NetWorkProtocol.Http_request_File_MD5_Code, new System.Collections.Generic.Dictionary<string, string>(), MD5ReuestCallback, true, "加载中");
        }
        
    }

    private void MD5ReuestCallback(string res_data, ReturnState ret_state)
    {
        // Only a successful response is parsed; any other return state leaves the module state
        // table untouched.
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                {
                    ParseXmlData(res_data);
                    break;
                }
            default:
                break;
        }
    }
    private void ParseXmlData(string p_data) {
        Mono.Xml.SecurityParser se = new Mono.Xml.SecurityParser();
        se.LoadXml(p_data);
        System.Security.SecurityElement item = se.ToXml();
        // Each top-level connItem element contributes one pair, with its name attribute as the key
        // and connPara as the value; elements with other tags are skipped.
        foreach (System.Security.SecurityElement runState in item.Children)
        {
            if (runState.Tag == "connItem")
            {

                string run_state_name = runState.Attribute("name").ToString();
                string run_state = runState.Attribute("connPara").ToString();
                ModuleVisibleStateData.Instance.Add_MD5_Data(run_state_name, run_state);
            }
        } 
    }
    /// <summary>
    /// 加载页面
    /// </summary>
    public void CreateWelcomView()
    {
        CClientApp.get().PlayCommonMusic("sound90", _eSoundLayer.Background);
      // The field keeps only the latest instance, and CloseWelcomeView and ShowCollider act on
      // that one.
      welcome = GameObject.Instantiate(ResourceManager.Instance.LoadResouce<Object>
                                        ("SmothMovePrefab/WelcomViewAnimationController")) as GameObject;
    }

    public void CloseWelcomeView()
    {
        if (welcome != null)
        {
            GameObject.Destroy(welcome);
        }
        // Also removes the version number overlay and asks UITools to free memory once the welcome
        // object is gone.
        UIMgr.Single().DestroyUI<UIVersionNumber>();
        UITools.ReleaseMemory();
    }

    public void ShowCollider()
    {

        if (welcome != null) {
            welcome.GetComponent<WelcomViewAnimationController>().ShowBoxCollider(true); }
    }
}
