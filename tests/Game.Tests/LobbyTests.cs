using UnityEngine;
using S = MainLineSmallMapItemStatus;

namespace Game.Tests;

public class LobbyTests : GameRun
{
    string AccountsFile => Path.Combine(Data, "server", "accounts.json");

    // 新账号: 欢迎画面, 介绍页翻到最后打开选卡界面, 选悟空卡
    void EnterAsNewPlayer()
    {
        Start();
        GiveMapItems();
        TapWelcome();
        Click("rightButton");
        Wait(1f);
        Click("WuKong");
    }

    static S[] Round1() => MainLineSmallMap.Instance.GetMainLineSmallInfo(1).Select(i => i.status).ToArray();

    static bool Shown(string name) => PlayerLoop.FindActive(name) != null;

    [Fact]
    public void Introduction_PagesTurn_LastLeadsToChoosingRole_LobbyShowsNameAndIcon_ServerHoldsThem()
    {
        Start();
        Prefab("UIGameIntroduce", "PageList=3");           // 介绍的三页是预制体内容
        TapWelcome();
        Assert.True(Shown("PageList0"));
        Assert.False(Shown("PageList1"));
        Assert.False(Shown("leftButton"));

        Click("rightButton");
        Assert.False(Shown("PageList0"));
        Assert.True(Shown("PageList1"));
        Click("leftButton");
        Assert.True(Shown("PageList0"));
        Assert.False(Shown("leftButton"));
        Click("rightButton");
        Click("rightButton");
        Assert.True(Shown("PageList2"));
        Assert.Contains("UIGameIntroduce(Clone)", Look());

        Click("rightButton");                               // 最后一页再翻: 淡出, 去选卡
        Wait(1f);
        string screen = Look();
        Assert.DoesNotContain("UIGameIntroduce(Clone)", screen);
        Assert.Contains("UISelectCardRole(Clone)", screen);

        Click("WuKong");
        screen = Look();
        Assert.DoesNotContain("UISelectCardRole(Clone)", screen);
        Assert.Contains("userName [UILabel]  label \"小石猴\"", screen);
        Assert.Contains("userIcon [UISprite]  sprite shiHou-head", screen);
        Assert.Contains("\"avartarID\":\"1\",\"profileName\":\"小石猴\",\"HeadIcon\":\"shiHou-head\"", File.ReadAllText(AccountsFile));

        // 再次启动: 不再介绍, 名字来自服务器
        Start();
        TapWelcome();
        screen = Look();
        Assert.DoesNotContain("UIGameIntroduce(Clone)", screen);
        Assert.Contains("userName [UILabel]  label \"小石猴\"", screen);
    }

    [Fact]
    public void PlayerInfo_ShowsAccount_ChangingCardRenamesEverywhere_LockedCardNeedsInvite()
    {
        EnterAsNewPlayer();
        Click("iconButton");
        Wait(0.5f);
        string screen = Look();
        Assert.Contains("accountNameLabel [UILabel]  label \"" + PlayerPrefs.GetString("AccountUserName") + "\"", screen);
        Assert.Contains("roleCardNicknameLabel [UILabel]  label \"石猴\"", screen);

        Click("changeIconButton");
        Click("JinKa");     // 齐天大圣卡: 未被邀请, 不能选
        Assert.Contains("UISelectCardRole(Clone)", Look());
        Click("NvHouZi");
        screen = Look();
        Assert.DoesNotContain("UISelectCardRole(Clone)", screen);
        Assert.Contains("nickNameLabel [UILabel]  label \"小花\"", screen);
        Assert.Contains("userName [UILabel]  label \"小花\"", screen);
        Assert.Contains("\"profileName\":\"小花\",\"HeadIcon\":\"xiaoHua-head\"", File.ReadAllText(AccountsFile));
    }

    [Fact]
    public void RoundMap_OpensWithChapterStates_FirstActiveThenClosedThenLocked()
    {
        EnterAsNewPlayer();
        ClickRound(1);
        string screen = Look();
        Assert.Contains("nomalSprite [UISprite]  sprite Chapter_1_hl", screen);          // 今天的一章：亮，带箭头
        Assert.NotNull(PlayerLoop.FindActive("ItemButtons0/ArrowObject"));
        Assert.Contains("nomalSprite [UISprite]  sprite Chapter_2_hide", screen);        // 未到：暗，无锁
        Assert.Null(PlayerLoop.FindActive("ItemButtons1/LockSprite"));
        Assert.NotNull(PlayerLoop.FindActive("ItemButtons3/LockSprite"));              // 付费章节：锁
        Assert.Contains("Number [UILabel]  label \"7\"", screen);

        Click("CloseButton");
        Wait(1f);
        Assert.DoesNotContain("UISmallMap(Clone)", Look());
    }

    [Fact]
    public void ChapterGate_FreeChapterGoesToTaskPanelAndLoading()
    {
        EnterAsNewPlayer();
        ClickRound(1);
        ClickChapter(1);
        string screen = Look();
        Assert.DoesNotContain("UISmallMap(Clone)", screen);
        Assert.Contains("titleSprite [UISprite]  sprite today's task", screen);

        Click("storyLineButton");
        Wait(1f);
        screen = Look();
        Assert.Contains("scene \"Chapter1_1_1\"", screen);     // 加载完就是第一个场景
        Assert.DoesNotContain("UILobby(Clone)", screen);
        Assert.Equal(1, PlayerData.curPlayChapterIndex);
    }

    // 新账号：第 2 章未到，第 4 章关注公众号，第 5 章邀请（家长验证后），第 6 章付费（家长验证后家长中心）
    [Fact]
    public void ChapterGate_ClosedAndLockedChaptersShowTheirLockAndDoNotOpen()
    {
        EnterAsNewPlayer();
        ClickRound(1);

        ClickChapter(2);
        Assert.Contains("需通过前一章才能玩此章节", Look());
        Click("confimBtn");

        ClickChapter(4);
        Assert.Contains("UIFollowWeChat(Clone)", Look());
        Click("buyButton");
        Wait(0.3f);
        Assert.DoesNotContain("UIFollowWeChat(Clone)", Look());
        Click("closeButton");
        Wait(1f);

        ClickChapter(5);
        Assert.True(PlayerLoop.Drag("checkFingerMove", new Vector2(0, 400)));
        Wait(1f);
        Assert.Contains("UIInviteNumber(Clone)", Look());
        Click("closeButton");
        Wait(1f);

        ClickChapter(6);
        Assert.Contains("请付费购买课程", Look());
        Click("confimBtn");
        Assert.True(PlayerLoop.Drag("checkFingerMove", new Vector2(0, 10)));
        Wait(1f);
        Assert.DoesNotContain("UIParentPay(Clone)", Look());
        Assert.True(PlayerLoop.Drag("checkFingerMove", new Vector2(0, 400)));
        Wait(1f);
        string screen = Look();
        Assert.Contains("UIParentPay(Clone)", screen);
        Assert.DoesNotContain("UIFamilyControl(Clone)", screen);
        Assert.DoesNotContain("UITaskPanel(Clone)", screen);
    }

    [Fact]
    public void ChapterGate_SecondChapterSameDayRefused_OpensNextDayOrWithTwoADay()
    {
        EnterAsNewPlayer();
        string uid = PlayerPrefs.GetString("AccountUserName");
        // 第1章今天已完成: 服务器上的进度, 本机记下的日期和今天已读次数
        File.WriteAllText(AccountsFile, File.ReadAllText(AccountsFile).Replace("\"latestCompleteChapter\":\"0\"", "\"latestCompleteChapter\":\"1\""));
        PlayerPrefs.SetString(uid + "Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        PlayerPrefs.SetInt(uid + "_TodayReadTimes", 1);

        void Restart()
        {
            Start();
            GiveMapItems();
            TapWelcome();
            ClickRound(1);
        }
        Restart();
        Assert.Equal(new[] { S.Open, S.Close, S.Close }, Round1()[..3]);
        ClickChapter(2);
        Assert.Contains("今天已经不能再玩了,请明天继续", Look());
        Assert.DoesNotContain("UITaskPanel(Clone)", Look());

        PlayerPrefs.SetInt(uid + "_ReadCountEveryDay", 2);   // 家长设置每天两章
        Restart();
        Assert.Equal(S.Active, Round1()[1]);

        PlayerPrefs.SetInt(uid + "_ReadCountEveryDay", 1);
        PlayerPrefs.SetString(uid + "Time", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
        Restart();
        Assert.Equal(S.Active, Round1()[1]);
        ClickChapter(2);
        Assert.Contains("UITaskPanel(Clone)", Look());
    }
}
