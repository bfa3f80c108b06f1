/*
 * Login entity that drives startup as a chain of ten steps, each firing StepEnd to start the next.
 * The chain runs from the new-build check through platform and server login, then bundle and
 * config parsing, and ends in LoadGame, which spawns the player entity. Create must run before
 * init, because init wires events on the step objects that Create builds. Login, registration,
 * logout and SDK callback messages are routed into the server-login step or handled here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Eb;

public class CEtClientLogin : CEntity
{

    public StepBase checkNewBuilder;
    public StepBase loginPlatfrom;
    public StepBase loginServer;
    public StepBase parseBundle;
    public StepBase wordSoundBundle;
    public StepBase pkBundle;
    public StepBase subjectConfig;
    public StepBase heroConfig;
    public StepBase enemyConfig;
    public StepBase smallEnemiesConfig;
    public string userName = string.Empty;
    public string passWord = string.Empty;


    public CEtClientLogin(string guid)
    {
        mEntityType = (short)_eEtType.EtLogin;
        mEntityTypeStr = _eEtType.EtLogin.ToString();
    }

    public override void Create()
    {
        checkNewBuilder = new NewBuilderStep();
        loginPlatfrom = new LoginPlatformStep();
        loginServer = new LoginServerStep();
        parseBundle = new ParseBundleStep();
        wordSoundBundle = new ParseWordSoundBundleStep();
        pkBundle = new ParsePKBundleStep();
        subjectConfig = new ParseSubjectStep();
        heroConfig = new ParseHeroStep();
        enemyConfig = new ParseEnemyStep();
        smallEnemiesConfig = new ParseSmallEnemiesStep();

    }

    public override void init()
    {
        regMsg((int)_eEntityMsg.MSG_LOGIN);
        regMsg((int)_eEntityMsg.MSG_REG);
        regMsg((int)_eEntityMsg.MSG_AUTO_REG);
        regMsg((int)_eEntityMsg.MSG_LOGOUT);
        regMsg((int)_eEntityMsg.MSG_SDK_LOGIN_CALLBACK);

        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtApp);
        setParent(parent);


        // Run order differs from field order: small enemies are parsed before enemies, and only
        // the end of the enemy step calls LoadGame.
        checkNewBuilder.StepEnd += new TriggerEventHandler(loginPlatfrom.StartStep);
        loginPlatfrom.StepEnd += new TriggerEventHandler(loginServer.StartStep);
        loginServer.StepEnd += new TriggerEventHandler(parseBundle.StartStep);
        parseBundle.StepEnd += new TriggerEventHandler(wordSoundBundle.StartStep);
        wordSoundBundle.StepEnd += new TriggerEventHandler(pkBundle.StartStep);
        pkBundle.StepEnd += new TriggerEventHandler(subjectConfig.StartStep);
        subjectConfig.StepEnd += new TriggerEventHandler(heroConfig.StartStep);
        heroConfig.StepEnd += new TriggerEventHandler(smallEnemiesConfig.StartStep);
        smallEnemiesConfig.StepEnd += new TriggerEventHandler(enemyConfig.StartStep);
        enemyConfig.StepEnd += new TriggerEventHandler(LoadGame);

        checkNewBuilder.StartStep();
    }

    /// <summary>
    /// Every step is ticked each frame, no matter which one is active in the chain.
    /// </summary>
    public override void update(float elapsed_tm)
    {
        checkNewBuilder.Update();
        loginPlatfrom.Update();
        loginServer.Update();
        parseBundle.Update();
        wordSoundBundle.Update();
        pkBundle.Update();
        subjectConfig.Update();
        heroConfig.Update();
        enemyConfig.Update();
        smallEnemiesConfig.Update();
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
        // For login and registration the first two parameters are cast to strings and passed to
        // the server-login step; a null list skips the message.
        if (msg_id == (int)_eEntityMsg.MSG_LOGIN && vec_param != null)
        {
            ((LoginServerStep)loginServer).HandleLogin((string)vec_param[0], (string)vec_param[1]);
        }
        else if (msg_id == (int)_eEntityMsg.MSG_REG && vec_param != null)
        {
            ((LoginServerStep)loginServer).HandleReg((string)vec_param[0], (string)vec_param[1]);
        }
        else if (msg_id == (int)_eEntityMsg.MSG_AUTO_REG)
        {
            ((LoginServerStep)loginServer).HandleAutoReg();
        }
        else if (msg_id == (int)_eEntityMsg.MSG_LOGOUT)
        {
            LogoutAccount();
        }
        else if (msg_id == (int)_eEntityMsg.MSG_SDK_LOGIN_CALLBACK && vec_param != null)
        {
            HandleAndroidPlatformLoginState(vec_param);
        }
    }

   // 请求1.启动2.检查更新3.游客登录4.平台登录5.游戏配置6.加载游戏

    private void HandleAndroidPlatformLoginState(List<System.Object> vec_param)
    {
        // The flag arrives as an integer string and any nonzero value counts as success: "1"
        // parses to 1 and converts to true, while "0" gives false.
        bool state = Convert.ToBoolean(int.Parse(vec_param[0].ToString()));
        if (state)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Parameters 1 to 4 carry user id, channel, token and product code; the id and channel
            // are also stored in PlayerData before the check request is sent, with the
            // server-login step's ResLogin as its callback.
            dic["userId"] = vec_param[1].ToString();
            dic["channel"] = vec_param[2].ToString();
            dic["token"] = vec_param[3].ToString();
            dic["productCode"] = vec_param[4].ToString();
            dic["device"] = "android";
            PlayerData.p_uid = vec_param[1].ToString();
            PlayerData.password = "123321";
            PlayerData.platform_id = vec_param[2].ToString();
            HttpHelper.reqeust(NetWorkProtocol.Http_Platform_Check_Login, dic, new System.Action<string, ReturnState>(((LoginServerStep)loginServer).ResLogin), false, "请求服务器登陆中");
            Debug.Log("平台登陆完毕");
        }
        else if (WelcomViewAnimationController.Instance != null)
        {
            UITools.showMessageBox(PromptErrorType.CommoneError, "提示", "登陆失败");
            WelcomViewAnimationController.Instance.ShowBoxCollider(true);
        }
    }


    public void LoadGame()
    {
        // Runs once the whole step chain has ended; the data analysis entity must exist, because
        // its lookup result is used directly.
        UIMgr.Single().DestroyUI<UIMask>();
        mEntityMgr.askCreateEntity(_eEtType.EtPlayer);
        ClientGlobalData.IsEnterGame = true;
        MainLineSmallMap.Instance.RestChapterPermission("CEtClientLogin");
        CEtClientDataAnalysis analysis = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtDataAnalysis);
        analysis.CustomEvent("LoginCount");
    }

    private void LogoutAccount()
    {
        CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
        CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
        Eb.CEntity entity = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtPlayer);
        entity.askDestroy();
        // IsLogIn is cleared before the platform branch, so every platform leaves the stored login
        // flag at 0.
        PlayerPrefs.SetInt("IsLogIn", 0);
        if (ClientRoot.get().gamePlatformType == GamePlatformType.Android_Platform)
        {
            // On Android the launch entity is told to drop the login entity and show the welcome
            // view again, then the SDK logs out; on other platforms the login form is shown again.
            UIMgr.Single().postMsg((int)_eEntityMsg.MSG_BACK_WELCOM_MENU, null); //launch
            AndroidSDKDemo.Instance.Logout();
            return;
        }
        ((LoginServerStep)loginServer).ShowLogin(null);
    }

    /// <summary>
    /// Looks up the launch entity and re-enables the welcome screen's box collider.
    /// </summary>
    private void ShowLoginBoxCollider() {
        CEtClientLaunch launch = (CEtClientLaunch)CClientApp.get().EntityMgr.findFirstEntity((int)_eEtType.EtLaunch);
        launch.ShowCollider();
    }
}
