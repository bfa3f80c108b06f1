using UnityEngine;

namespace Game.Tests;

// 家长页 (UIParentPay): 家长验证后打开; 菜单页签、每回购买、设置、注销、重置密码、购买、分享、邀请好友、关注公众号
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

    // 家长中心预制体的内容: 左侧按钮（标题图 *_nor）、菜单页签和各面板（设置面板带 UISetting），每回购买项带 UIDragScrollView
    static void GiveParentPage()
    {
        Prefab("UIParentPay", "witchButtons=2", "witchButtons.0.Animation.Title.UISprite.mSpriteName=know1_nor",
            "witchButtons.1.Animation.Title.UISprite.mSpriteName=know2_nor",
            "menuButtons=Switch_Button_Buy_Switch_1,Switch_Button_tiyan_Switch_2,Switch_Button_AccountSet_3,Switch_Button_Know_Switch_4,Switch_Button_Know_Switch_5,Switch_setting_Switch_6",
            "panles=Buy_panel_1,Buy_panel_tiyan_2,AccountSet_panel_3,ParentKnow_panel_4,PayEachTime_panel_5,setting_panel_6", "panles.5.UISetting=");
        Prefab("UIMapInfoItem", "gameObject.UIDragScrollView=");
    }

    static bool Shown(string name) => PlayerLoop.FindActive(name) != null;

    // 小地图上第 4 章的格子（新账号: 锁着）
    void ClickChapterFour()
    {
        ClickRound(1);
        Click("ItemButtons3");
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
        GiveParentPage();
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
    public void ParentPage_OpensPastTheCheck_MenuTabsShowEachModule_PerRoundBuyListUnpaid()
    {
        Login();
        Click("SetButton");
        Drag("checkFingerMove", 100);       // 滑得不够远: 验证不过
        Assert.Contains("UIFamilyControl(Clone)", Look());
        Assert.DoesNotContain("UIParentPay(Clone)", Look());

        Drag("checkFingerMove", 400);       // 消息 25 [0]: 第一个模块
        string screen = Look();
        Assert.DoesNotContain("UIFamilyControl(Clone)", screen);
        Assert.True(Shown("Buy_panel_1") && !Shown("PayEachTime_panel_5"));
        Assert.Contains("Title [UISprite]  sprite know1_sel", screen);
        Assert.Contains("userId_Lable [UILabel]  label \"" + PlayerData.uid + "\"", screen);
        Assert.Contains("leftTop_249 [UILabel]  label \"全部课程\"", screen);   // 28, Start 发出
        Assert.Contains("Sprice_249 [UILabel]  label \"￥198\"", screen);

        Click("Switch_Button_tiyan_Switch_2");
        Assert.True(Shown("Buy_panel_tiyan_2") && !Shown("Buy_panel_1"));
        Assert.Contains("Sprice_1 [UILabel]  label \"￥6\"", Look());

        Click("Switch_Button_Know_Switch_5");     // 每回购买: PK 项和各回, 未付费
        screen = Look();
        Assert.True(Shown("PayEachTime_panel_5") && !Shown("Buy_panel_tiyan_2"));
        Assert.Contains("leftBottom_each [UILabel]  label \"每回七章\"", screen);
        Assert.Contains("label \"购买(30元)\"", screen);
        Assert.Contains("label \"免费章节\"", screen);
        Assert.Contains("label \"购买(18元)\"", screen);

        string log = Logged(() => Click("UIMapInfo(Clone)/mPayBtn"));
        Assert.Contains("LJSDK.pay 30 RMB x3 (25,): not paid", log);        // PK 项: 商品 25
        Assert.False(PlayerData.hadPayPK);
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
        GiveMapItems();
        TapWelcome();
        Assert.StartsWith("Active,Close,Close,Locked", Chapters());
        ClickChapterFour();
        Assert.Contains("UIFollowWeChat(Clone)", Look());
        Click("weChatButton");
        Wait(1f);
        Assert.True(PlayerData.IsFollowWeChat);
        Assert.StartsWith("Active,Close,Close,Close,Locked", Chapters());
        Assert.Contains("UISmallMap(Clone)", Look());
        Assert.DoesNotContain("UIFollowWeChat(Clone)", Look());
    }

    // 设置页签显示设置面板; 每天几章和背景音乐写入每日锁和 SoundMgr 读的值, 下次打开面板照样显示
    [Fact]
    public void Settings_TabShowsPanel_ChaptersADayAndMusicOffAreKept()
    {
        OpenParentPage();
        Assert.Contains("sound sound89", Look());
        Click("Switch_setting_Switch_6");
        Assert.True(Shown("setting_panel_6") && !Shown("Buy_panel_1"));
        Assert.True(Shown("day1Button/Arrow") && Shown("openMusic/Arrow"));     // 默认每天一章, 音乐开
        Click("day2Button");
        Click("closeMusic");
        Assert.Equal(2, LocalDataMgr.Instance.ReadChapterCountEveryDay);
        Assert.Equal(0, PlayerPrefs.GetInt("playBackMusic"));
        Assert.DoesNotContain("sound sound89", Look());

        OpenParentPage();
        Click("Switch_setting_Switch_6");
        Assert.True(Shown("day2Button/Arrow") && Shown("closeMusic/Arrow"));
        Assert.False(Shown("day1Button/Arrow") || Shown("openMusic/Arrow"));
        Assert.DoesNotContain("sound sound89", Look());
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
            Start();
            Prefab("UIInviteNumber", "exchangeCodeButton=InputeInviteNumber");   // 提交按钮: 代码按预制体里的名字认它
            TapWelcome();
            Wait(1f);
            Click("copyButton");
            Drag("checkFingerMove", 400);
            Assert.Contains("UIInviteNumber(Clone)", Look());
            Assert.True(PlayerLoop.Type("uiInput", inviter));             // 邀请人的邀请码
            Click("InputeInviteNumber");
            Wait(1f);
            Assert.Contains("填写成功!", Look());
            Assert.Contains("hadInvitedByOther [", Look());
        }
        Assert.Contains("\"Invites\":3", File.ReadAllText(Path.Combine(Data, "server", "accounts.json")));

        SetAccount(inviter, pwd, 1);
        Start();
        GiveMapItems();
        TapWelcome();
        Assert.StartsWith("Active,Close,Close,Locked,Locked", Chapters());
        ClickChapterFour();
        Click("weChatButton");
        Wait(1f);
        Assert.StartsWith("Active,Close,Close,Close,Close,Locked", Chapters());
    }
}
