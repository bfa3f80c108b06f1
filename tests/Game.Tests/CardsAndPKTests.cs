using System.Text.Json.Nodes;
using UnityEngine;

namespace Game.Tests;

public class CardsAndPKTests : GameRun
{
    string AccountsFile => Path.Combine(Data, "server", "accounts.json");

    // 登录进大厅，等大厅按钮的碰撞器打开
    void ToLobby()
    {
        TapWelcome();
        Wait(1.5f);
    }

    // 账号在服务器上的进度（如章节完成后上传的那样），下次启动时登录读到
    void SetAccount(params string[] pairs)
    {
        var root = JsonNode.Parse(File.ReadAllText(AccountsFile))!;
        var data = root["Accounts"]![PlayerPrefs.GetString("AccountUserName")]!["Data"]!;
        for (int i = 0; i < pairs.Length; i += 2) data[pairs[i]] = pairs[i + 1];
        File.WriteAllText(AccountsFile, root.ToJsonString());
    }

    // 空白预制体的列表是空的: 用到其中元素的代码抛出异常，宿主像 Unity 一样记下它接着运行
    static void Host(Action a)
    {
        try { a(); } catch (ArgumentOutOfRangeException e) { Debug.LogException(e); }
    }

    // 新账号，引导战已打过（游戏在 PlayerPrefs 里记下）；服务器上的进度如给出的；重新启动后进 PK 地图
    void ToPKMapAfterGuide(params string[] account)
    {
        Start();
        ToLobby();
        SetAccount(account);
        PlayerPrefs.SetInt(PlayerPrefs.GetString("AccountUserName") + "NeedGuidePK", 0);
        Start();
        ToLobby();
        Click("LostCityButton");
        Wait(1f);
    }

    static void Post(int id, params object[] param)
    {
        Host(() => UIMgr.Single().postMsg(id, new List<object>(param)));
        Wait(0.5f);
    }

    static int Children(string path) => PlayerLoop.FindActive(path).transform.childCount;
    static float Fill(string path) => PlayerLoop.FindActive(path).GetComponent<UISprite>().fillAmount;

    // 点 PK 地图的一关（post 36 代替 UIPKSmallMap 的关卡按钮）；要下载资源时，下载完再 post 36 代替加载界面的确认按钮
    static void PlayLevel(int level)
    {
        Post(36, level, (int)MainLineSmallMap.Instance.GetPKLevelInfo(1)[level - 1].status);
        if (PlayerLoop.FindActive("UILoading(Clone)") == null) return;
        Wait(3f);
        Post(36, level, (int)MainLineSmallMap.Instance.GetPKLevelInfo(1)[level - 1].status);
    }

    // 对战界面一打开（场地动画 1 秒结束之前），给 UIMatch 预制体的标题特效两侧和第二波的两个妖魔
    static void GiveBattleItsLists() =>
        PlayerLoop.Open("UILostCity", new Dictionary<string, string> { ["mTitleEffect"] = "2", ["mSecondEnemies"] = "2" });

    // 等下一题出现，点对或错的选项；答对时 post 40 代替英雄(mHeros)的攻击动画
    static void Answer(bool right)
    {
        var correct = typeof(UIOptionItem).GetField("mCorrect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!;
        for (int i = 0; i < 40; i++, Wait(0.25f))
        {
            var options = PlayerLoop.FindActive("UIMatch(Clone)/mGrid").GetComponentsInChildren<UIOptionItem>();
            if (options.Length == 0 || options.Any(o => o.gameObject.GetComponents<BoxCollider>().Length > 0)) continue;   // 点过的题
            var option = options.First(o => (o.mContent == (string)correct.GetValue(o)) == right);
            Host(() => UIEventListener.Get(option.mLabel).onClick(option.mLabel));
            if (right) Post(40);
            return;
        }
        Assert.Fail("no question came");
    }

    // 第二、三波各一题答对（每波的血量一击即倒），打完等结算
    static void WinRemainingWaves()
    {
        Answer(true);
        Answer(true);
        Wait(4f);
    }

    [Fact]
    public void CardBag_EmptyOnNewAccount_ChapterCardsOracleAndRoleCardsAfterChapterOne_CardOpensDetail()
    {
        Start();
        ToLobby();
        Click("oldMonkeyButton");
        Wait(0.5f);
        Assert.Equal(0, Children("UICardWord(Clone)/grid"));
        Post(13, 16);       // 甲骨文页签
        Assert.Equal(0, Children("UICardWord(Clone)/grid"));
        Click("girlButton");
        Wait(0.5f);
        Assert.Equal(0, Children("UICardPerson(Clone)/grid"));

        SetAccount("latestCompleteChapter", "1", "renCard", "2,1");
        Start();
        ToLobby();
        Click("oldMonkeyButton");
        Wait(0.5f);
        Assert.Equal(6, Children("UICardWord(Clone)/grid"));
        Click("UICardWord(Clone)/grid/石");
        Wait(0.2f);
        string look = Look();
        Assert.Contains("UICardDes(Clone)", look);
        Assert.Contains("label \"石头\"", look);

        Post(13, 16);
        Assert.Equal(1, Children("UICardWord(Clone)/grid"));
        Assert.Contains("label \"wáng\"", Look());

        Click("girlButton");
        Wait(0.5f);
        Click("UICardPerson(Clone)/grid/老猴");
        Wait(0.2f);
        Assert.Contains("UIPersonDetailCard(Clone)", Look());
        Assert.Contains("label \"猴群长老\"", Look());
    }

    [Fact]
    public void HanziPK_LevelOneBattle_AnswersHurtEnemyOrHeroes_ResultExpUploaded_NewLevelRefusedSameDay()
    {
        ToPKMapAfterGuide("latestCompleteChapter", "2");
        Assert.Contains("UIPKMap(Clone)", Look());
        PlayLevel(1);
        Assert.Contains("UIMatch(Clone)", Look());
        GiveBattleItsLists();

        Answer(false);
        Wait(2.5f);
        Assert.True(Fill("UIMatch(Clone)/mHeroHP") < 1f);
        Assert.Equal(1f, Fill("UIMatch(Clone)/mEnemyHP"));
        Answer(true);
        Assert.True(Fill("UIMatch(Clone)/mEnemyHP") < 1f);
        WinRemainingWaves();

        string look = Look();
        Assert.Contains("UIPKResult(Clone)", look);
        Assert.Contains("AddExpLable [UILabel]  label \"100\"", look);
        string accounts = File.ReadAllText(AccountsFile);
        Assert.Contains("\"lan_stages_complete\":\"1\"", accounts);
        Assert.Contains("\"points\":\"100\"", accounts);

        // 回到地图：今天已经打过新的一关，第2关不再激活，点它被拒绝
        Click("UIPKResult(Clone)/mCloseBtn");
        Wait(1f);
        Assert.Contains("UIPKMap(Clone)", Look());
        Assert.Equal(MainLineSmallMapItemStatus.Close, MainLineSmallMap.Instance.GetPKLevelInfo(1)[1].status);
        PlayLevel(2);
        Assert.Contains("今天已经不能再玩了", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
    }

    [Fact]
    public void NewPlayerGuide_StepsOnLobbyPKMapAndResult_GuideBattleGivesNoExpThenEnds()
    {
        Start();
        ToLobby();
        var guide = (CEtClientGuide)CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtGuide);
        Assert.Equal(3, guide.mGuideQueue.Count);
        Click("rightButton");   // 介绍页之后选角色卡，然后大厅的引导
        Wait(1f);
        Click("WuKong");
        Wait(0.5f);
        string uid = PlayerPrefs.GetString("AccountUserName");
        Assert.Equal(2, guide.mGuideQueue.Count);                  // a: 大厅

        Click("LostCityButton");
        Wait(1f);
        Assert.Equal(1, guide.mGuideQueue.Count);                  // b: PK 地图
        Assert.Equal(MainLineSmallMapItemStatus.Active, MainLineSmallMap.Instance.GetPKLevelInfo(1)[0].status);

        PlayLevel(1);      // 引导战: 还没完成主线章节也能打第1关
        Assert.Contains("mCloseBtn (inactive)", Look());
        GiveBattleItsLists();
        Answer(true);
        WinRemainingWaves();
        Assert.Empty(guide.mGuideQueue);                            // c: 结算
        string look = Look();
        Assert.Contains("UIPKResult(Clone)", look);
        Assert.Contains("AddExpLable [UILabel]  label \"0\"", look);

        Click("UIPKResult(Clone)/mCloseBtn");
        Wait(1f);
        Assert.Equal(0, PlayerPrefs.GetInt(uid + "NeedGuidePK"));
        Assert.DoesNotContain("UIPKResult(Clone)", Look());
    }

    [Fact]
    public void PKGates_MainLineChapter_PreviousLevel_PaywallPromptsPayAndDoesNotStart()
    {
        ToPKMapAfterGuide("latestCompleteChapter", "5", "lan_stages_complete", "2");

        PlayLevel(6);
        Assert.Contains("需要通过主线的当前章节才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(4);
        Assert.Contains("需通过前一章才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(3);      // PKPayChapterID 3: 未付费
        Assert.Contains("汉字pk需要付费30元", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
        Click("confimBtn");
        Wait(0.5f);
        Assert.Contains("UIFamilyControl(Clone)", Look());
        Assert.DoesNotContain("UIPKMap(Clone)", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
    }
}
