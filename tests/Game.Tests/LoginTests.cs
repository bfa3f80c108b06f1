using UnityEngine;

namespace Game.Tests;

public class LoginTests : GameRun
{
    string Accounts => File.ReadAllText(Path.Combine(Data, "server", "accounts.json"));
    string ServerFile(string name) => Path.Combine(Data, "server", name);

    [Fact]
    public void FirstTap_RegistersAndOpensLobby_NextStartUsesStoredAccountAndCachedConfigs()
    {
        Start();
        TapWelcome();

        Assert.Contains("UILobby(Clone)", Look());
        string account = PlayerPrefs.GetString("AccountUserName");
        Assert.NotEqual("", account);
        Assert.Equal(1, PlayerPrefs.GetInt("IsLogIn"));
        Assert.Contains(account, Accounts);
        string password = PlayerPrefs.GetString("AccountPassword");
        Assert.NotEqual("123321", password);                // 自动注册的账号各有自己的密码
        Assert.Contains("\"Password\":\"" + password + "\"", Accounts);

        // 第二次启动：配置来自缓存，服务器上坏掉的配置不会被读到；账号不再注册
        File.WriteAllText(ServerFile("SubjectConfig.xml"), "<ArrayOfSubjectData><broken");
        Start();
        TapWelcome();

        Assert.Contains("UILobby(Clone)", Look());
        Assert.Equal(account, PlayerPrefs.GetString("AccountUserName"));
        Assert.Contains("\"Next\":" + (long.Parse(account) + 1) + ",", Accounts);
    }

    // 渠道登陆（替身总是拒绝）：每次再点欢迎画面都重新向渠道登陆，再次"登陆失败"
    [Fact]
    public void ChannelSignInRefused_EachTapAsksItAgain()
    {
        Start("Android_Platform");
        for (int tap = 0; tap < 2; tap++)
        {
            if (tap == 0) TapWelcome();
            else { Click("WelcomViewAnimationController(Clone)"); Wait(2f); }
            Assert.Contains("登陆失败", Look());
            Click("confimBtn");
            Assert.DoesNotContain("登陆失败", Look());
        }
        Assert.DoesNotContain("UILobby(Clone)", Look());
    }

    [Fact]
    public void WrongStoredPassword_ShowsServerError_ThenRegisterOnUILoginLogsIn()
    {
        Start();
        TapWelcome();
        string first = PlayerPrefs.GetString("AccountUserName");
        PlayerPrefs.SetString("AccountPassword", "999999");

        Start();
        TapWelcome();
        Assert.Contains("密码错误", Look());
        Click("confimBtn");
        Assert.Contains("UILogin(Clone)", Look());

        Assert.True(PlayerLoop.Type("passwordInput1", "abc123"));
        Assert.True(PlayerLoop.Type("passwordInput2", "abc123"));
        Click("StartRegistor_Button");
        Wait(2f);

        Assert.Contains("UILobby(Clone)", Look());
        string second = PlayerPrefs.GetString("AccountUserName");
        Assert.NotEqual(first, second);
        Assert.Contains(second, Accounts);
        Assert.Equal("abc123", PlayerPrefs.GetString("AccountPassword"));     // 注册时填的密码
    }

    // 家长页（设置按钮, 手指滑过验证）的注销按钮
    static void Logout()
    {
        Wait(1f);                                   // 大厅按钮在大厅打开 1 秒后才接受点击
        Click("SetButton");
        Wait(0.5f);
        Assert.True(PlayerLoop.Drag("checkFingerMove", new Vector2(0, 400)));
        Wait(0.5f);
        Click("logoutButton");
        Wait(1f);
    }

    [Fact]
    public void AfterLogout_TypedPasswordLogsIn_WrongOneShowsError_AutoLoginTakesTheLastAccount()
    {
        Start();
        // 两个按钮在 UILogin 预制体的 buttons 列表里; 点击时 SetColliderBox 把按钮图片名的 _nor 换成 _sel
        Prefab("UILogin", "buttons=Login_Button,AutoLogin_Button",
            "buttons.0.Animation.Sprite.UISprite.mSpriteName=login_nor", "buttons.1.Animation.Sprite.UISprite.mSpriteName=autologin_nor");
        TapWelcome();
        string account = PlayerPrefs.GetString("AccountUserName"), password = PlayerPrefs.GetString("AccountPassword");
        Logout();
        Assert.Contains("accountInput [UIInput]  input \"" + account + "\"", Look());
        Assert.Equal(0, PlayerPrefs.GetInt("IsLogIn"));

        Assert.True(PlayerLoop.Type("passwordInput", "999999"));
        Click("Login_Button");
        Wait(1f);
        Assert.Contains("密码错误", Look());
        Assert.Contains("Sprite [UISprite]  sprite login_sel", Look());
        Click("confimBtn");
        Assert.True(PlayerLoop.Type("passwordInput", password));
        Click("Login_Button");
        Wait(2f);
        Assert.Contains("UILobby(Clone)", Look());
        Assert.Equal(1, PlayerPrefs.GetInt("IsLogIn"));

        Logout();
        Click("AutoLogin_Button");                   // 登录步骤记着的账号再登录, 不注册新账号
        Wait(2f);
        Assert.Contains("UILobby(Clone)", Look());
        Assert.Equal(account, PlayerPrefs.GetString("AccountUserName"));
        Assert.Contains("\"Next\":" + (long.Parse(account) + 1) + ",", Accounts);
    }

    [Fact]
    public void ServerDown_NetworkErrorBoxRetriesOnceServerIsBack()
    {
        Start();
        Server.Stop();
        TapWelcome();
        string screen = Look();
        Assert.Contains("UIMessageBox(Clone)", screen);
        Assert.DoesNotContain("UILobby(Clone)", screen);

        Server.Start();
        Click("confimBtn");
        Wait(2f);
        Assert.Contains("UILobby(Clone)", Look());
    }

    [Fact]
    public void MalformedConfig_ShowsParseErrorBox()
    {
        Directory.CreateDirectory(Path.Combine(Data, "server"));
        File.WriteAllText(ServerFile("SubjectConfig.xml"), "<ArrayOfSubjectData><broken");
        Start();
        TapWelcome();

        string screen = Look();
        Assert.Contains("解析配置文件出错", screen);
        Assert.DoesNotContain("UILobby(Clone)", screen);
    }
}
