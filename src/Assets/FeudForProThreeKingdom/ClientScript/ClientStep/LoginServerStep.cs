/*
 * Runs account sign-in as a client step. StartStep reads the saved account name and password from
 * PlayerPrefs, then either restores the player locally in offline mode or goes online. Online, an
 * IsLogIn flag of 0 leads to registration and any other value leads to a login request. A
 * successful register reply feeds its user id into HandleLogin, and a successful login reply fills
 * PlayerData, saves the credentials and sets the shared success flag. Update polls that flag and
 * ends the step on the next call after it is set, while failures go to ExceptionMgr with a retry
 * or ShowLogin callback.
 */
using System.Text;
using System.Web;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

/// <summary>
/// mUserId and mPassWord carry the working credentials between the request methods and their
/// response callbacks, so retries resend whatever was last stored there.
/// </summary>
public class LoginServerStep : StepBase
{
	private string mUserId;

	private string mPassWord;

	public LoginServerStep ()
	{
	}

	// 登陆界面
	public override void StartStep ()
	{
		ShowMask ();
		// Cleared first so Update cannot end the step until this run succeeds.
		success = false;
        // PlayerPrefs.GetString returns an empty string for a missing key, which HandleAutoReg
        // tests to detect that no account is stored.
        mUserId = PlayerPrefs.GetString("AccountUserName");
        mPassWord = PlayerPrefs.GetString("AccountPassword");

        if (ClientGlobalData.OffLineMode)
        {
            // Offline mode does no server check: the saved credentials become the PlayerData
            // identity and success is set at once, so the next Update ends the step.
            PlayerData.uid = mUserId;
            PlayerData.password = mPassWord;
            PlayerPrefs.SetInt("IsLogIn", 1);
            mUserId = PlayerData.uid;
            PlayerPrefs.SetString("AccountUserName", mUserId);
            PlayerPrefs.SetString("AccountPassword", mPassWord);
            PlayerData.GetPlayerInfoFromLocal();
            Debug.Log("进入离线模式" + mUserId);
            success = true;
        }
        else
        {
             DefaultLogin();
        }
	}

	private void DefaultLogin ()
	{
		// Defaults to 0 when the key was never written, so the first launch registers instead of
		// logging in.
		int isLogIn = PlayerPrefs.GetInt ("IsLogIn", 0);
        if (isLogIn == 0)  //注册
            HandleAutoReg();
        else //登陆
			HandleLogin (mUserId, mPassWord);
	}

    /// 自动注册
    public void HandleAutoReg()
	{
		// Both must be empty to register; if only one is stored, HandleLogin runs and its
		// validation reports the error.
		if (mUserId == string.Empty && mPassWord == string.Empty) {
			Dictionary<string, string> dictReg = new Dictionary<string, string> ();
			// Both choices fit the 6–10 length check HandleLogin applies after registering:
			// "123321" has 6 characters, and the GUID "N" form has 32 hex digits, of which the
			// first 10 are kept.
			mPassWord = ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform ? "123321" : Guid.NewGuid().ToString("N").Substring(0, 10);
			dictReg ["password"] = mPassWord;
			dictReg ["password02"] = mPassWord;
            if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
            {
                string itemIndex = string.Empty;
                // Pads the round index to two digits, so 7 becomes "07" and 12 stays "12".
                if (PlayerData.curRoundIndex < 10)
                {
                    itemIndex = "0" + PlayerData.curRoundIndex;
                }
                else
                {
                    itemIndex = PlayerData.curRoundIndex.ToString();
                }
                dictReg["platformID"] = "dorrarel" + itemIndex;

                // The TV platform registers through Http_User_Login_TV, but its reply still goes
                // through ResReg like a normal registration.
                HttpHelper.reqeust(NetWorkProtocol.Http_User_Login_TV, dictReg, ResReg, true, "正在注册中", string.Empty);
            }
            else 
            {
                AddGameCenter(dictReg);
                HttpHelper.reqeust(NetWorkProtocol.Http_User_Register, dictReg, ResReg, true, "正在注册中", string.Empty);
            }
           
        }
		else
			HandleLogin (mUserId, mPassWord);
	}

    /// <summary>
    /// add game center
    /// </summary>
    /// <param name="dictReg"></param>
    private void AddGameCenter(Dictionary<string, string> dictReg)
    {
    }

    /// 处理用户注册
    public void HandleReg(string password, string config_password)
	{
		// A mismatch reports an error with no retry callback and sends nothing.
		if (password != config_password) {
			ExceptionMgr.HandleException (NetworkErrorType.ConfirmPasswordError, null);
			return;
		}
		
		//发出注册用户信息
		Dictionary<string, string> dictReg = new Dictionary<string, string> ();
		dictReg ["password"] = password;
		dictReg ["password02"] = password;
		// Kept so HandleRegisterData can log in with this password once the server returns the
		// user id.
		mPassWord = password;

        AddGameCenter(dictReg);

        // Local PK data is cleared before the request is sent, so it is gone even if the
        // registration then fails.
        PlayerPreferManager.Instance.DeleteLocalPKData();
		HttpHelper.reqeust (NetWorkProtocol.Http_User_Register, dictReg, ResReg, true, "正在注册中", string.Empty);
        Debug.LogWarning("重新注册");
	}

	/// 处理用户登陆
	public void HandleLogin (string user_id, string pass_word)
	{
		//错误判断
		if (string.IsNullOrEmpty (user_id)) {
			ExceptionMgr.HandleException (NetworkErrorType.UserNotExit, ShowLogin);
			return;
		}
		// The bounds are inclusive: passwords of 6 and 10 characters pass, while 5 or 11 are
		// rejected.
		if (string.IsNullOrEmpty (pass_word) || pass_word.Length < 6 || pass_word.Length > 10) {
			ExceptionMgr.HandleException (NetworkErrorType.PasswordFormatError, ShowLogin);
			return;
		}
		
		Dictionary<string, string> dictLogin = new Dictionary<string, string> ();
		// The fields change only after validation, so RetryLoginNetwork resends the last pair that
		// passed.
		mUserId = user_id;
		mPassWord = pass_word;
		dictLogin ["userid"] = mUserId;
		dictLogin ["password"] = mPassWord;

        AddGameCenter(dictLogin);

        HttpHelper.reqeust (NetWorkProtocol.Http_User_Login, dictLogin, ResLogin, true, "正在登陆中", string.Empty);
	}

    /// <summary>
    /// Only the IOS and Android_Test platforms open the login UI prefilled with the saved
    /// credentials and close the welcome view; param is unused and only matches the callback shape
    /// ExceptionMgr takes.
    /// </summary>
    public void ShowLogin(object param = null)
    {
        if (ClientRoot.get().gamePlatformType == GamePlatformType.IOS)
        {
            UILogin login = UIMgr.Single().CreateOrGetUI<UILogin>(ClientGlobalData.UIPrefabPath + "UILogin");
            //加载用户本地账号信息
            string user_id = PlayerPrefs.GetString("AccountUserName");
            string password = PlayerPrefs.GetString("AccountPassword");
            login.SetCurAccountAndPassword(user_id, password);
            CEtClientLaunch launching = (CEtClientLaunch)(CClientApp.get().EntityMgr.findFirstEntity((uint)EntityType.Client_Laucher));
            launching.CloseWelcomeView();
        }
        else if (ClientRoot.get().gamePlatformType == GamePlatformType.Android_Test)
        {
            UILogin login = UIMgr.Single().CreateOrGetUI<UILogin>(ClientGlobalData.UIPrefabPath + "UILogin");
            //加载用户本地账号信息
            string user_id = PlayerPrefs.GetString("AccountUserName");
            string password = PlayerPrefs.GetString("AccountPassword");
            login.SetCurAccountAndPassword(user_id, password);
            CEtClientLaunch launching = (CEtClientLaunch)(CClientApp.get().EntityMgr.findFirstEntity((uint)EntityType.Client_Laucher));
            launching.CloseWelcomeView();
        }
    }

    /// 注册用户响应
    private void ResReg (string res_data, ReturnState ret_state)
	{
		switch (ret_state) {
		case ReturnState.SUCCESS:
                // Any exception from parsing or a missing key becomes a message box that offers
                // another registration attempt.
                try
                {
                    HandleRegisterData(res_data);
                }
                catch (Exception)
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "登录提示", "解析用户注册数据出错", RetryRegisterNetwork);
                }

			break;
		case ReturnState.FAILED:
			ExceptionMgr.HandleException (NetworkErrorType.NetworkRequestFailed, RetryRegisterNetwork);
			break;
		case ReturnState.OVERTIME:
			ExceptionMgr.HandleException (NetworkErrorType.NetWorkRequestOvertime, RetryRegisterNetwork);
			break;
		}
	}

    private void HandleRegisterData(string res_data)
    {
        Debug.LogWarning("res_data : " + res_data);

        JsonData analyser = null;
        analyser = JsonMapper.ToObject(res_data);
		// Status is read as text and then converted, so a non-numeric value throws and is caught
		// in ResReg.
		int res_state = Convert.ToInt32(analyser["Status"].ToString());
        // Statuses 100, 200 and 203 count as registered; the returned userid and the mPassWord set
        // earlier then start the login chain that ends in ResLogin.
        if (res_state == 100 || res_state == 200 || res_state==203)
		{
			mUserId = analyser ["userid"].ToString ();
			
			HandleLogin (mUserId, mPassWord);
		} 
		else 
		{
			ExceptionMgr.HandleException (NetworkErrorType.PasswordError, RetryRegisterNetwork);
		}
        // The RegisterCount event is sent whether or not the status was accepted, but not when
        // parsing threw earlier.
        CEtClientDataAnalysis analysiser = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity((uint)EntityType.DataAnalysis);
        analysiser.CustomEvent("RegisterCount");
    }

    //登陆用户响应
    public void ResLogin (string res_data, ReturnState ret_state)
	{
		switch (ret_state) {
		case ReturnState.SUCCESS:
                try
                {
                    HandleResLoginData(res_data);
                }
                catch (Exception e)
                {
                    // A parse failure is reported as a password error with no retry callback.
                    Debug.LogError("用户登陆数据解析异常:" + e.Message);
                    ExceptionMgr.HandleException(NetworkErrorType.PasswordError, null);
                }

			break;
		case ReturnState.FAILED:
			ExceptionMgr.HandleException (NetworkErrorType.NetworkRequestFailed, RetryLoginNetwork);
			break;
		case ReturnState.OVERTIME:
			ExceptionMgr.HandleException (NetworkErrorType.NetWorkRequestOvertime, RetryLoginNetwork);
			break;
		}
	}

    private void HandleResLoginData(string res_data)
    {
        // This is cleared before the status is checked, so even a rejected reply leaves offline
        // mode off.
        ClientGlobalData.OffLineMode = false;

        JsonData analyser = JsonMapper.ToObject(res_data);

        int res_state = Convert.ToInt32(analyser["Status"].ToString());
		if (res_state == 100) 
		{
			//登陆成功
			if (string.IsNullOrEmpty (mPassWord))
				mPassWord = "123321";
			
			// mUserId is reread from PlayerData.uid after CachedOrUploadClientData, so the saved
			// account name follows PlayerData.uid at that point.
			PlayerData.uid = mUserId;
			PlayerData.password = mPassWord;
			
			//缓存玩家服务器数据到本地
			PlayerData.CachedOrUploadClientData(analyser);
			
			//服务器登陆成功
			PlayerPrefs.SetInt ("IsLogIn", 1);
			
			//重新设置
			mUserId = PlayerData.uid;

            Debug.LogWarning("登陆成功！" + mUserId);

			PlayerPrefs.SetString ("AccountUserName", mUserId);
			PlayerPrefs.SetString ("AccountPassword", mPassWord);
			
			success = true;
			
		} 
		else if (res_state == 101) //用户不存在
		{
			ExceptionMgr.HandleException (NetworkErrorType.UserNotExit, ShowLogin);
		} 
		else if (res_state == 102) //密码错误
		{
			ExceptionMgr.HandleException (NetworkErrorType.PasswordError, ShowLogin);
		} 
		else if (res_state == 103) //格式错误
		{
			ExceptionMgr.HandleException (NetworkErrorType.UserNameFormatError, ShowLogin);
		} 
		else if (res_state == 200 || res_state == 201 ||res_state == 202) //200表示成功从GameCenter登陆
		{
			if (string.IsNullOrEmpty (mPassWord))
				mPassWord = "123321";
			
			PlayerData.uid = mUserId;
			PlayerData.password = mPassWord;
			
			//缓存玩家服务器数据到本地
			PlayerData.CachedOrUploadClientData(analyser);
		
			//服务器登陆成功
			PlayerPrefs.SetInt ("IsLogIn", 1);
			
			//重新设置
			mUserId = PlayerData.uid;
			// In this branch the stored password is replaced with the fixed value whatever was
			// entered, so the next launch logs in with it.
			mPassWord = "123321";

            Debug.LogWarning("登陆成功！" + mUserId);

			PlayerPrefs.SetString ("AccountUserName", mUserId);
			PlayerPrefs.SetString ("AccountPassword", mPassWord);
			
			success = true;
		}
		else
		{
			// Any other status lands here, including 203, which the register handler accepts.
			ExceptionMgr.HandleException (NetworkErrorType.UnknownError, ShowLogin);
		}
    }
	//重新发送登陆请求
	private void RetryLoginNetwork(object param)
	{
		// The request is rebuilt only on IOS; on other platforms this retry callback sends
		// nothing.
		if (ClientRoot.get().gamePlatformType == GamePlatformType.IOS)
		{
            Dictionary<string, string> dictLogin = new Dictionary<string, string>();
            dictLogin["userid"] = mUserId;
            dictLogin["password"] = mPassWord;

            AddGameCenter(dictLogin);

            HttpHelper.reqeust(NetWorkProtocol.Http_User_Login, dictLogin, ResLogin, true, "正在登陆中", string.Empty);
        }
    }

    /// <summary>
    /// This always uses the standard register endpoint with the current mPassWord and no
    /// platformID, even on the TV platform.
    /// </summary>
    private void RetryRegisterNetwork(object param) //重新注册
	{
		Dictionary<string, string> dictReg = new Dictionary<string, string> ();
		dictReg ["password"] = mPassWord;
		dictReg ["password02"] = mPassWord;
        AddGameCenter(dictReg);
		HttpHelper.reqeust (NetWorkProtocol.Http_User_Register, dictReg, ResReg, true, "正在注册中", string.Empty);
	}

	public override void Update ()
	{
		// The flag is set inside network callbacks and consumed here; clearing it makes EndStep
		// run once per success.
		if (success) {
			OnLoginPlatformComplete ();
			success = false;
		}
	}

	private void OnLoginPlatformComplete ()
	{
		EndStep ();
	}
}
