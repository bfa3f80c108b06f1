using UnityEngine;

namespace Game.Tests;

// 家长页 (UIParentPay): 家长验证后打开; 注销、重置密码、购买、分享、邀请好友、关注公众号
public class ParentTests : GameRun
{
    static string Chapters() => string.Join(",", MainLineSmallMap.Instance.GetMainLineSmallInfo(1).Select(i => i.status));

    static string Logged(Action run)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { run(); } finally { Console.SetOut(console); }
        return log.ToString();
    }

    static void Drag(string name, float dy)
    {
        Wait(0.5f);                                                 // 大厅按钮的点击延迟 0.2 秒生效
        Assert.True(PlayerLoop.Drag(name, new Vector2(0, dy)));
        Wait(0.5f);
    }

    static void Post(int id, params object[] param)
    {
        UIMgr.Single().postMsg(id, param.ToList());
        Wait(1f);
    }

    static void SetAccount(string user, string pwd, int isLogIn)
    {
        PlayerPrefs.SetString("AccountUserName", user);
        PlayerPrefs.SetString("AccountPassword", pwd);
        PlayerPrefs.SetInt("IsLogIn", isLogIn);
    }

    // 大厅按钮在大厅打开 1 秒后才接受点击
    void Login()
    {
        Start();
        TapWelcome();
        Wait(1f);
    }

    void OpenParentPage()
    {
        Login();
        Click("SetButton");
        Drag("checkFingerMove", 400);
    }

    [Fact]
    public void ParentPage_OpensPastTheCheck_WithAccountAndConfigTexts()
    {
        Login();
        Click("SetButton");
        Drag("checkFingerMove", 100);       // 滑得不够远: 验证不过
        Assert.Contains("UIFamilyControl(Clone)", Look());
        Assert.DoesNotContain("UIParentPay(Clone)", Look());

        Drag("checkFingerMove", 400);
        string screen = Look();
        Assert.DoesNotContain("UIFamilyControl(Clone)", screen);
        Assert.Contains("userId_Lable [UILabel]  label \"" + PlayerData.uid + "\"", screen);
        Assert.Contains("leftTop_249 [UILabel]  label \"全部课程\"", screen);   // 28, Start 发出
        Assert.Contains("Sprice_249 [UILabel]  label \"￥198\"", screen);

        Post(27, 0);
        Post(29, 2);
        screen = Look();
        Assert.Contains("leftTop [UILabel]  label \"试读课程\"", screen);
        Assert.Contains("Sprice_1 [UILabel]  label \"￥6\"", screen);
        Assert.Contains("leftBottom_each [UILabel]  label \"每回七章\"", screen);
    }

    [Fact]
    public void Logout_ReturnsToLogin_NextLoginGivesOneLobbyWhoseHandlersRunOnce()
    {
        OpenParentPage();
        Click("logoutButton");
        Wait(1f);
        string screen = Look();
        Assert.Contains("UILogin(Clone)", screen);
        Assert.DoesNotContain("UILobby(Clone)", screen);
        Assert.DoesNotContain("UIParentPay(Clone)", screen);
        Assert.DoesNotContain(" sound ", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("IsLogIn"));
        Assert.Null(CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtPlayer));

        string log = Logged(() =>
        {
            Assert.True(PlayerLoop.Type("passwordInput1", "abc123"));
            Assert.True(PlayerLoop.Type("passwordInput2", "abc123"));
            Click("StartRegistor_Button");
            Wait(3f);
            Click("SetButton");
            Drag("checkFingerMove", 400);
            Click("Button_1_buy");
            Click("TestShare");
        });
        Assert.Contains("UILobby(Clone)", Look());
        Assert.Single(log.Split('\n'), l => l.Contains("CEtClientLobby::   init()"));
        Assert.Single(log.Split('\n'), l => l.StartsWith("LJSDK.pay"));
        Assert.Single(log.Split('\n'), l => l.StartsWith("ShareSDK.shareContent"));
    }

    [Fact]
    public void ResetPassword_ShowsNewPassword_NextStartLogsInWithIt()
    {
        OpenParentPage();
        string old = PlayerPrefs.GetString("AccountPassword");
        Click("restPasswordButton");
        Click("confimBtn");
        Wait(1f);
        string pwd = PlayerPrefs.GetString("AccountPassword");
        Assert.NotEqual(old, pwd);
        Assert.Contains("userPassword [UILabel]  label \"密码:" + pwd + "\"", Look());
        Assert.Contains("\"Password\":\"" + pwd + "\"", File.ReadAllText(Path.Combine(Data, "server", "accounts.json")));

        Start();
        TapWelcome();
        Assert.Contains("UILobby(Clone)", Look());
        Assert.DoesNotContain("UIMessageBox(Clone)", Look());
    }

    [Fact]
    public void Buy_BillingStandInAnswersUnpaid_ChaptersStayLocked()
    {
        OpenParentPage();
        string before = Chapters();
        Assert.Contains("Locked", before);

        string log = Logged(() => Click("Button_1_buy"));
        Assert.Contains("LJSDK.pay 6 RMB x3 (1,): not paid", log);     // 商品 1 → 价格配置 Item 1
        Assert.Contains("OnPayFailed", log);
        Assert.Equal(0, PlayerData.curPayID);
        Assert.Equal(before, Chapters());
        Assert.DoesNotContain("支付成功", Look());
    }

    [Fact]
    public void Buy_PaidThroughStandIn_ServerCheckUnpaidUntilRecorded_ThenChaptersOpen()
    {
        OpenParentPage();
        string before = Chapters();
        LJSDK.Instance.AnswerPaidOnce = true;                       // 测试自己的调用
        Click("Button_1_buy");
        Wait(1f);
        Assert.Equal(0, PlayerData.curPayID);                       // 服务器查询: 未付费, 客户端继续查询
        Assert.Equal(before, Chapters());

        Server.RecordPayment(PlayerData.uid, 1);                   // 测试自己的调用: 服务器录入这笔支付
        Wait(1f);
        Assert.Contains("支付成功", Look());
        Assert.Equal(1, PlayerData.curPayID);
        Assert.DoesNotContain("Locked", Chapters());                // 惊喜价开放到第十章, 受 ThePayOpenChapter 限制
    }

    [Fact]
    public void Share_StandInReportsResultToTheHandler()
    {
        OpenParentPage();
        string log = Logged(() => Click("TestShare"));
        Assert.Contains("ShareSDK.shareContent WeChatTimeline", log);
        Assert.Contains("fail! error code = -1; error msg = no share service", log);
    }

    [Fact]
    public void FollowWeChat_LockedChapterFourOpensPanel_FollowingOpensIt()
    {
        Start();
        TapWelcome();
        Assert.StartsWith("Active,Close,Close,Locked", Chapters());
        Post(5, 4, (int)MainLineSmallMapItemStatus.Locked);          // 小地图上锁的第 4 章
        Assert.Contains("UIFollowWeChat(Clone)", Look());
        Click("weChatButton");
        Wait(1f);
        Assert.True(PlayerData.IsFollowWeChat);
        Assert.StartsWith("Active,Close,Close,Close,Locked", Chapters());
        Assert.Contains("UISmallMap(Clone)", Look());
        Assert.DoesNotContain("UIFollowWeChat(Clone)", Look());
    }

    [Fact]
    public void InviteCode_SubmittedAndCounted_ThreeInvitesWithFollowOpenChapterFive()
    {
        Start();
        TapWelcome();
        string inviter = PlayerData.uid, pwd = PlayerPrefs.GetString("AccountPassword");
        for (int i = 0; i < 3; i++)
        {
            SetAccount("", "", 0);                                   // 新设备: 首次点击注册新账号
            Login();
            Click("copyButton");
            Drag("checkFingerMove", 400);
            Assert.Contains("UIInviteNumber(Clone)", Look());
            Post(32, inviter);
            Assert.Contains("填写成功!", Look());
            Assert.Contains("hadInvitedByOther [", Look());
        }
        Assert.Contains("\"Invites\":3", File.ReadAllText(Path.Combine(Data, "server", "accounts.json")));

        SetAccount(inviter, pwd, 1);
        Start();
        TapWelcome();
        Assert.StartsWith("Active,Close,Close,Locked,Locked", Chapters());
        Post(5, 4, (int)MainLineSmallMapItemStatus.Locked);
        Click("weChatButton");
        Wait(1f);
        Assert.StartsWith("Active,Close,Close,Close,Close,Locked", Chapters());
    }
}
