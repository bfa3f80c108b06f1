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

        // 第二次启动：配置来自缓存，服务器上坏掉的配置不会被读到；账号不再注册
        File.WriteAllText(ServerFile("SubjectConfig.xml"), "<ArrayOfSubjectData><broken");
        Start();
        TapWelcome();

        Assert.Contains("UILobby(Clone)", Look());
        Assert.Equal(account, PlayerPrefs.GetString("AccountUserName"));
        Assert.Contains("\"Next\":" + (long.Parse(account) + 1) + ",", Accounts);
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
