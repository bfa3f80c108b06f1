using System.Reflection;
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

    // 汉字PK的预制体内容：每回地图的七个关卡格子；对战界面的标题特效两侧、第二波的两个妖魔、六个英雄位（名为1..6，头像以位号为名）
    static void GivePKContent()
    {
        Prefab("UIPKSmallMap", "ItemButtons=7");
        Prefab("UILostCity", new[] { "mTitleEffect=2", "mSecondEnemies=2", "mHeros=1,2,3,4,5,6" }
            .Concat(Enumerable.Range(1, 6).Select(i => "mHeros." + (i - 1) + ".UIHeroItem.mHeroSprite=" + i)).ToArray());
    }

    // 关卡格子在屏幕上的样子：激活的有箭头，开启的亮，关闭的暗，锁定的暗且有锁
    static string Shown(int level)
    {
        string item = "UIPKMap(Clone)/mUIGrid/0/ItemButtons" + (level - 1);
        if (PlayerLoop.FindActive(item + "/ArrowObject") != null) return "Active";
        if (PlayerLoop.FindActive(item + "/LockSprite") != null) return "Locked";
        return PlayerLoop.FindActive(item + "/nomalSprite").GetComponent<UISprite>().spriteName.EndsWith("_hl") ? "Open" : "Close";
    }

    static int Children(string path) => PlayerLoop.FindActive(path).transform.childCount;

    static string Levels() => string.Join(" ", Enumerable.Range(1, 7).Select(Shown));

    // 点地图上的一关；要下载题库时，下载完点加载界面的确认按钮
    static void PlayLevel(int level)
    {
        Click("ItemButtons" + (level - 1));
        Wait(0.5f);
        if (PlayerLoop.FindActive("UILoading(Clone)") == null) return;
        Wait(3f);
        Click("confimBtn");
        Wait(0.5f);
    }

    static readonly FieldInfo Correct = typeof(UIOptionItem).GetField("mCorrect", BindingFlags.NonPublic | BindingFlags.Instance)!;
    UIOptionItem answered;

    // 等下一题出现，点屏幕上对的或错的那个选项（它的字）；结算界面出现时返回 false
    bool Answer(bool right)
    {
        for (int i = 0; i < 100; i++, Wait(0.2f))
        {
            if (PlayerLoop.FindActive("UIPKResult(Clone)") != null) return false;
            var options = PlayerLoop.FindActive("UIMatch(Clone)/mGrid").GetComponentsInChildren<UIOptionItem>();
            if (options.Length == 0 || options.Contains(answered)) continue;
            answered = options.First(o => (o.mContent == (string)Correct.GetValue(o)) == right);
            Wait(0.1f);     // 选项的 Start 接上点击
            Click(answered.mContent);
            return true;
        }
        Assert.Fail("no question came");
        return false;
    }

    [Fact]
    public void CardBags_TabsSwitchWordOracleAndRoleCards_CloseButtonsClose()
    {
        Start();
        ToLobby();
        SetAccount("latestCompleteChapter", "1", "renCard", "2,1");
        Start();
        Prefab("UICardWord", "mButtons=7");
        Prefab("UICardPerson", "mButtons=6");
        ToLobby();

        Click("oldMonkeyButton");
        Wait(0.5f);
        Assert.Equal(6, Children("UICardWord(Clone)/grid"));
        Click("UICardWord(Clone)/mButtons6");       // 甲骨文
        Wait(0.5f);
        Assert.Equal(1, Children("UICardWord(Clone)/grid"));
        Assert.Contains("label \"wáng\"", Look());
        Click("UICardWord(Clone)/mButtons1");       // 全部字卡
        Wait(0.5f);
        Assert.Equal(6, Children("UICardWord(Clone)/grid"));
        Click("UICardWord(Clone)/mButtons0");       // 关闭
        Wait(1f);
        Assert.DoesNotContain("UICardWord(Clone)", Look());

        Click("girlButton");
        Wait(0.5f);
        Assert.NotNull(PlayerLoop.FindActive("UICardPerson(Clone)/grid/老猴"));
        Click("UICardPerson(Clone)/mButtons2");     // 石猴一类: 没有
        Wait(0.5f);
        Assert.Equal(0, Children("UICardPerson(Clone)/grid"));
        Click("UICardPerson(Clone)/mButtons3");     // 老猴一类
        Wait(0.5f);
        Assert.NotNull(PlayerLoop.FindActive("UICardPerson(Clone)/grid/老猴"));
        Click("UICardPerson(Clone)/mButtons0");
        Wait(1.5f);
        Assert.DoesNotContain("UICardPerson(Clone)", Look());
    }

    // 服务器关掉新手引导（系统配置 IsNeedGuidePK），账号的主线和PK进度如给出的；重新启动后进 PK 地图
    void ToPKMapWithoutGuide(params string[] account)
    {
        Directory.CreateDirectory(Path.Combine(Data, "server"));
        using (var s = new StreamReader(typeof(GameServer.Server).Assembly.GetManifestResourceStream("readSysConfigXML.xml")!))
            File.WriteAllText(Path.Combine(Data, "server", "readSysConfigXML.xml"), s.ReadToEnd().Replace("<IsNeedGuidePK show=\"1\"/>", "<IsNeedGuidePK show=\"0\"/>"));
        Start();
        ToLobby();
        SetAccount(account);
        Start();
        GivePKContent();
        ToLobby();
        Click("LostCityButton");
        Wait(1f);
    }

    [Fact]
    public void PKMap_LevelStatesFollowProgress_GatesForMainLinePreviousLevelAndPayment()
    {
        ToPKMapWithoutGuide("latestCompleteChapter", "5", "lan_stages_complete", "2");
        Assert.Equal("Open Open Close Locked Locked Locked Locked", Levels());
        Assert.Null(PlayerLoop.FindActive("UIPKMap(Clone)/mUIGrid/0/mGuide"));
        Assert.Null(PlayerLoop.FindActive("UIPKMap(Clone)/mRightBtn"));     // 只开放一张地图: 两边都没有箭头
        PlayLevel(6);
        Assert.Contains("需要通过主线的当前章节才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(4);
        Assert.Contains("需通过前一章才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(3);      // PKPayChapterID 3, 未付费
        Assert.Contains("汉字pk需要付费30元", Look());
        Click("confimBtn");
        Wait(0.5f);
        Assert.Contains("UIFamilyControl(Clone)", Look());
        Assert.DoesNotContain("UIPKMap(Clone)", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
    }

    [Fact]
    public void HanziPK_GuideBattleThenLevelOne_AnswersHurtEnemyOrHeroes_ResultExpUploaded_NextLevelRefusedSameDay()
    {
        Start();
        GivePKContent();
        ToLobby();
        var guide = (CEtClientGuide)CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtGuide);
        Click("rightButton");   // 介绍页之后选角色卡，然后大厅的引导
        Wait(1f);
        Click("WuKong");
        Wait(0.5f);
        Click("LostCityButton");
        Wait(1f);
        Assert.Single(guide.mGuideQueue);                           // a 大厅, b PK地图
        Assert.Equal("Active Close Close Locked Locked Locked Locked", Levels());
        Assert.NotNull(PlayerLoop.FindActive("UIPKMap(Clone)/mUIGrid/0/mGuide"));

        PlayLevel(1);      // 引导战: 还没完成主线章节也能打第1关，不能关闭
        Assert.Null(PlayerLoop.FindActive("UIMatch(Clone)/mCloseBtn"));
        Answer(false);
        Wait(3f);
        Assert.Contains("mHeroHP [UISprite]  fill 0.95", Look());
        Assert.DoesNotContain("mEnemyHP [UISprite]  fill", Look());
        Answer(true);
        Wait(3.5f);
        Assert.Contains("mEnemyHP [UISprite]  fill 0.7\n", Look());      // 30 血的妖魔掉 8 血: 每帧 0.05 降到 0.7
        while (Answer(true)) { }
        Wait(1f);
        string look = Look();
        Assert.Contains("mFightHui [UILabel]  label \"3\"", look);   // 第三波: 妖王
        Assert.Matches("mSecondEnemies1 \\[UISprite.*sprite XiaoYao_", look);   // 第二波的两个小妖
        Assert.Contains("mEnemy [UISprite, TweenAlpha(off)]  sprite HunShiMoWang", look);
        Assert.Contains("AddExpLable [UILabel]  label \"0\"", look);
        Assert.Empty(guide.mGuideQueue);                            // c 结算
        Click("UIPKResult(Clone)/mCloseBtn");
        Wait(1f);
        Assert.DoesNotContain("UIPKResult(Clone)", Look());

        SetAccount("latestCompleteChapter", "2");
        Start();
        GivePKContent();
        ToLobby();
        Click("LostCityButton");
        Wait(1f);
        Assert.Equal("Active Close Close Locked Locked Locked Locked", Levels());
        PlayLevel(1);
        Assert.NotNull(PlayerLoop.FindActive("UIMatch(Clone)/mCloseBtn"));
        answered = null;
        while (Answer(true)) { }
        Wait(3f);
        look = Look();
        Assert.Contains("AddExpLable [UILabel]  label \"100\"", look);
        Assert.Contains("mGrade [UILabel]  label \"1\"", look);
        string accounts = File.ReadAllText(AccountsFile);
        Assert.Contains("\"lan_stages_complete\":\"1\"", accounts);
        Assert.Contains("\"points\":\"100\"", accounts);

        Click("UIPKResult(Clone)/mCloseBtn");
        Wait(1f);
        Assert.Equal("Open Close Close Locked Locked Locked Locked", Levels());   // 今天已打过新的一关: 第2关不激活
        PlayLevel(2);
        Assert.Contains("今天已经不能再玩了", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
    }

    [Fact]
    public void HanziPK_LostFight_LevelNotPassed()
    {
        ToPKMapWithoutGuide("latestCompleteChapter", "2");
        PlayLevel(1);
        while (Answer(false)) { }
        Wait(3f);
        Click("UIPKResult(Clone)/mCloseBtn");
        Wait(1f);
        Assert.DoesNotContain("\"lan_stages_complete\":\"1\"", File.ReadAllText(AccountsFile));
    }

    // 第1关打过、第2关的对战里第二个英雄位可以解锁：点它的头像（消息46）选背包里的英雄（消息47），英雄位换上他，六神装备上传
    [Fact]
    public void HanziPK_SecondHeroSlotOpensAtLevelTwo_PicksAHeroFromTheBag()
    {
        ToPKMapWithoutGuide("latestCompleteChapter", "2", "lan_stages_complete", "1", "bagHeros", "2,1,0,0");   // 背包里有猪八戒
        Assert.Equal("Open Active Close Locked Locked Locked Locked", Levels());
        PlayLevel(2);
        Assert.NotNull(PlayerLoop.FindActive("UIMatch(Clone)/2/mCanOpen"));
        Assert.Null(PlayerLoop.FindActive("UIMatch(Clone)/3/mCanOpen"));
        Click("UIMatch(Clone)/3/3");
        Assert.Contains("该英雄卡槽尚未解锁", Look());
        Click("confimBtn");

        Click("UIMatch(Clone)/2/2");
        Wait(0.5f);
        Assert.Contains("mHeroName [UILabel]  label \"猪八戒\"", Look());
        Click("UISelectHero(Clone)/mUIGrid/UIHeroItem(Clone)/mHeroSprite");
        Wait(0.5f);
        Assert.DoesNotContain("UISelectHero(Clone)", Look());
        Assert.Contains("2 [UISprite, UIEventListener]  sprite Hero_2", Look());
        Assert.Contains("\"sixHeros\":\"1,1,1,0;2,1,1,1\"", File.ReadAllText(AccountsFile));
    }
}
