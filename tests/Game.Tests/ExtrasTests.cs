using UnityEngine;

namespace Game.Tests;

public class ExtrasTests : GameRun
{
    static string Progress => PlayerData.uid + "_MainLineChapter1";

    static void Open(string what, params string[] fields)
    {
        var f = new Dictionary<string, string>();
        foreach (var kv in fields) f[kv.Split('=')[0]] = kv.Split('=')[1];
        Assert.NotNull(PlayerLoop.Open(what, f));
        Wait(0.1f);
    }

    static void Trigger(string name, string tag)
    {
        Assert.True(PlayerLoop.Trigger(name, tag));
        Wait(0.1f);
    }

    // 出题后由动画发出的标签放出三张卡片；返回答案卡和一张错卡
    static (string right, string wrong) DealCards(CombineWords game)
    {
        foreach (var tag in new[] { "StartOption", "AddClickCard1", "AddClickCard2", "AddClickCard3", "StopMove" })
            Trigger("CombineWordsOption", tag);
        string answer = game.listWord[game.curIndex].ID, right = null, wrong = null;
        for (int i = 1; i <= 3; i++)
        {
            string card = "AddClickCard" + i;
            if (PlayerLoop.FindActive(card).GetComponent<ClickCard>().id == answer) right = card; else wrong = card;
        }
        return (right, wrong);
    }

    // 新账号从大厅进第一章（回合格子、章节格子、任务面板的故事按钮），放完前 N 个场景（场景的 ChapterMgr 放到 MoveEndOver）
    void PlayChapter1To(int scenes)
    {
        Start();
        GiveMapItems();
        TapWelcome();
        ClickRound(1);
        ClickChapter(1);
        Click("storyLineButton");
        Wait(3f);
        for (int i = 0; i < scenes; i++)
        {
            Open("ChapterMgr", "CurChapterID=1", "boneAnimations=1");
            Trigger("boneAnimations0", "MoveEndOver");
            Wait(0.5f);
        }
    }

    // 组词界面的题目字、问号、题目动画是预制体内容（open UICombineWords @prefab），对错号预制体里是藏着的；占位动画片段长 1 秒
    [Fact]
    public void CombineWords_QuestionLabelsShowTheWords_MarksAndAnimationsFollowWrongAndRightCards_ThenNextScene()
    {
        PlayChapter1To(9);                  // 组词
        Prefab("UICombineWords", "@inactive=right,wrong", "questionWords=6", "questionMarks=3", "questionAnim=3", "questionAnim.0.clip=Question1", "questionAnim.1.clip=Question2", "questionAnim.2.clip=Question3");
        Open("CombineWords");
        Open("CombineWords/CombineWordsOption");
        Open("CombineWords/CombineWordsQuestion");
        Open("CombineWords/CombineWordsResult");
        var game = PlayerLoop.FindActive("CombineWords").GetComponent<CombineWords>();
        Assert.Equal(6, game.listWord.Count);

        // 第二个词：一个字显示，要选的那个字藏在问号下
        var word = game.listWord[1];
        int hidden = word.combineWordIsLeft == "1" ? 2 : 3;
        Trigger("CombineWordsQuestion", "Question01");
        string screen = Look();
        Assert.Contains("questionWords" + (hidden ^ 1) + " [UILabel]  label \"" + (hidden == 2 ? word.combineWord2 : word.combineWord1) + "\"", screen);
        Assert.Contains("questionWords" + hidden + " (inactive)", screen);
        Assert.Contains("questionAnim0 [Animation]  animation Question1", screen);

        for (int q = 0; q < 6; q++)
        {
            if (q == 3) Trigger("CombineWordsQuestion", "Question02");
            if (q > 0) Trigger("CombineWordsOption", "OptionEnd");
            var (right, wrong) = DealCards(game);
            if (q == 1)
            {
                Click(wrong);
                screen = Look();
                Assert.Contains("bones Fail", screen);
                Assert.Contains("wrong [UISprite]", screen);
                Assert.Contains("right (inactive)", screen);
                Wait(1f);                   // 叉号半秒后收起
            }
            Click(right);
            Assert.Equal(q + 1, game.curIndex);
            if (q == 1)
            {
                screen = Look();            // 对号，藏着的字显出来，问号收起；结果动画放完，下一题的动画开始
                Assert.Contains("right [UISprite]", screen);
                Assert.Contains("wrong (inactive)", screen);
                Assert.Contains("questionWords" + hidden + " [UILabel]  label \"" + word.name + "\"", screen);
                Assert.Contains("questionMarks1 (inactive)", screen);
                Trigger("CombineWordsResult", "SuccessEnd");
                Assert.Contains("questionAnim1 [Animation]  animation Question2", Look());
            }
        }
        Assert.Contains("bones Success", Look());
        Click("nextBtn");
        Wait(0.5f);
        Assert.Equal("TestingParentGame", Application.loadedLevelName);
        Assert.DoesNotContain("UICombineWords(Clone)", Look());
    }

    // 测测家长的选项字是预制体内容（open UITestingParent @prefab labOptions=3），对错号预制体里是藏着的
    [Fact]
    public void TestingParent_OptionsShowTheWords_WrongFails_RightGoesOnToCredit()
    {
        PlayChapter1To(10);                 // 测测家长，章节的最后一个场景
        Prefab("UITestingParent", "@inactive=right,wrong", "labOptions=3");
        Open("TestingParent");
        // 场景自己的 TestingParent 放动画：空白预制体不带另一个
        string Bones() => Look().Split('\n').Single(l => l.StartsWith("  TestingParent ["));
        Assert.Contains("bones Start1", Bones());
        Trigger("TestingParent", "Start1Today");
        Click("Start1Today");
        foreach (var tag in new[] { "ChooseOption1", "ChooseOption2", "ChooseOption3" }) Trigger("TestingParent", tag);
        string screen = Look();
        Assert.Contains("labOptions0 [UILabel]  label \"王\"", screen);
        Assert.Contains("labOptions1 [UILabel]  label \"山\"", screen);
        Assert.Contains("labOptions2 [UILabel]  label \"水\"", screen);
        Click("ChooseOption2");             // 山 错
        screen = Look();
        Assert.Contains("bones Fail", Bones());
        Assert.Contains("wrong [UISprite]", screen);
        Assert.Contains("right (inactive)", screen);
        Click("ChooseOption1");
        screen = Look();
        Assert.Contains("bones Success", Bones());
        Assert.Contains("right [UISprite]", screen);
        Click("nextBtn");
        Wait(0.5f);
        Assert.Equal("Credit", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt(Progress));
        Assert.Contains("UISence(Clone)", Look());
    }

    static void Key(KeyCode key)
    {
        PlayerLoop.PressKey(key);
        Wait(0.1f);
    }

    static bool Focused(string button) => PlayerLoop.FindActive(button + "/UICornerBorder(Clone)") != null;

    // 欢迎画面的焦点在角色上，遥控器确认键点它
    static void RemoteOnWelcome()
    {
        foreach (var tag in new[] { "MoveEnd", "EnableBoxCollider", "CanClick" }) Trigger("boneAnimation", tag);
        Wait(0.5f);
        Assert.True(Focused("CanClick"));
        Key(KeyCode.Return);
        Wait(3f);
        Assert.Contains("UILobby(Clone)", Look());
    }

    [Fact]
    public void TV_RemoteKeysMoveOverTheLobbyListsAndMessageBox_OKEntersTheChapterInFocus()
    {
        StartTVAgain();
        // 大厅的焦点列表是预制体内容: buttons 是大厅自己的按钮, mapItems 是电视地图面板 (预制体里隐藏, Awake 打开) 上的章节格子
        Prefab("UILobby", "buttons=SetButton,iconButton", "@inactive=mTVMap", "mapItems=mTVMap/7", "mDragObj=UIDrageMapMonitor");
        Prefab("UIMessageBox", "mButtons=confimBtn,cancelBtn");
        RemoteOnWelcome();
        Assert.NotNull(PlayerLoop.FindActive("mapItems6/LockSprite"));     // 小地图算的: 新账号第 7 章锁着, 第 2 章没锁
        Assert.Null(PlayerLoop.FindActive("mapItems1/LockSprite"));
        Key(KeyCode.RightArrow);
        Key(KeyCode.RightArrow);
        Key(KeyCode.LeftArrow);
        Assert.True(Focused("mapItems0"));
        Key(KeyCode.DownArrow);
        Assert.True(Focused("iconButton"));

        Key(KeyCode.Escape);                // 大厅里的返回键: 问是否离开游戏
        Assert.Contains("是否要离开游戏!", Look());
        Key(KeyCode.RightArrow);
        Assert.True(Focused("cancelBtn"));
        Key(KeyCode.Return);
        Assert.DoesNotContain("UIMessageBox(Clone)", Look());

        // 确认键按下后要再按两次键才又起作用 (KeyboardMgr.isOk)
        Key(KeyCode.LeftArrow);             // 第 7 章, 新账号锁着: 猴子走过去, 不进
        Key(KeyCode.Return);
        Wait(3f);
        Assert.DoesNotContain("UITaskPanel(Clone)", Look());
        Key(KeyCode.RightArrow);
        Key(KeyCode.RightArrow);
        Key(KeyCode.LeftArrow);
        Key(KeyCode.Return);                // 第 1 章: 猴子走过去, 打开章节入口
        Wait(3f);
        Assert.Contains("UITaskPanel(Clone)", Look());
        Key(KeyCode.RightArrow);
        Key(KeyCode.RightArrow);
        Key(KeyCode.Return);                // 今天的新章: 游戏按钮锁着, 确认键也进不去
        Wait(1f);
        Assert.Contains("UITaskPanel(Clone)", Look());
        Assert.DoesNotContain("UILoading(Clone)", Look());
    }

    [Fact]
    public void TV_RemoteKeysMoveOverTheInfoPanelsButtons_OKOnCloseClosesIt()
    {
        StartTVAgain();
        Prefab("UILobby", "buttons=SetButton,iconButton", "@inactive=mTVMap", "mapItems=mTVMap/7", "mDragObj=UIDrageMapMonitor");
        // 信息面板的焦点列表是预制体内容: 面板上的按钮 (字段的部件)
        Prefab("UIPlayerInfo", "buttons=changeIconButton,RoleCardButton,WordCardButton,clearCacheBtn,closeButton");
        RemoteOnWelcome();
        Key(KeyCode.DownArrow);
        Key(KeyCode.UpArrow);
        Key(KeyCode.DownArrow);
        Assert.True(Focused("iconButton"));
        Key(KeyCode.Return);                // 头像: 打开信息面板
        Wait(0.5f);
        Assert.Contains("UIPlayerInfo(Clone) [UIPlayerInfo]", Look());
        Key(KeyCode.RightArrow);
        Assert.True(Focused("UIPlayerInfo(Clone)/RoleCardButton"));
        Key(KeyCode.LeftArrow);
        Key(KeyCode.LeftArrow);
        Assert.True(Focused("UIPlayerInfo(Clone)/closeButton"));
        Key(KeyCode.Return);                // 关闭 (0.2 秒后)
        Wait(0.5f);
        Assert.DoesNotContain("UIPlayerInfo(Clone)", Look());
        Assert.Contains("UILobby(Clone)", Look());
    }

    [Fact]
    public void TV_RemoteKeysMoveOverTheExitBoxAndPressItsButton()
    {
        StartTVAgain();
        RemoteOnWelcome();
        Assert.Equal(1f, Time.timeScale);

        // 组词场景里返回键打开的退出框用它自己的两个按钮
        Open("CombineWords");
        Open("CombineWords/CombineWordsOption");
        Key(KeyCode.Escape);
        Wait(0.5f);
        Assert.Contains("UIExit(Clone)", Look());
        Key(KeyCode.RightArrow);
        Assert.True(Focused("Button_No"));
        Key(KeyCode.LeftArrow);
        Assert.True(Focused("Button_Yes"));
        Assert.False(Focused("Button_No"));
        Key(KeyCode.RightArrow);
        Key(KeyCode.Return);
        Wait(1f);
        Assert.DoesNotContain("UIExit(Clone)", Look());
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Exit_PausesTheGame_NoResumesAndCloses()
    {
        Start();
        TapWelcome();
        Open("CombineWords");
        Open("CombineWords/CombineWordsOption");
        Click("backBtn");                   // 组词界面的返回键
        Wait(2f);
        Assert.Contains("UIExit(Clone)", Look());
        Assert.Equal(0f, Time.timeScale);    // 1.5 秒后游戏暂停
        Click("Button_No");
        Wait(1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("UIExit(Clone)", Look());
        Assert.Contains("UICombineWords(Clone)", Look());
    }

    [Fact]
    public void BalloonCelebration_BalloonsRiseAndAreReplaced()
    {
        Start();
        TapWelcome();
        Open("BalloonEffectMgr", "startX=-5", "endX=5", "startY=-5", "endY=0", "scale_Min=5", "scale_Max=10", "MaxBallon=3", "listObj=balloon");
        var first = PlayerLoop.FindActive("BalloonEffectMgr").GetComponentsInChildren<BalloonEffect>();
        Assert.Equal(3, first.Length);
        Wait(12f);
        var later = PlayerLoop.FindActive("BalloonEffectMgr").GetComponentsInChildren<BalloonEffect>();
        Assert.InRange(later.Length, 1, 3);                 // 移除的那一帧之后才补上
        Assert.All(first, b => Assert.True(b == null));      // 飞出屏幕的气球被移除，新的补上
    }

    [Fact]
    public void HearTheHanzi_WordButtonsPlayTheirSound_SecondTapOnAWrongWordGreysItOut()
    {
        Start();
        TapWelcome();
        CClientApp.get().GameDataManager.LoadDataDialogData(2);     // 进入第二章时载入它的对白
        Open("HanZiBianYing", "words=2", "disableSprite=grey", "targetIndex=1");
        Assert.True(PlayerLoop.Click("words0"));
        Assert.Contains(GameObject.Find("SoundMgr").GetComponents<AudioSource>(), a => a.clip.name == "c02-34");   // 字音（占位声音 0 秒）
        Wait(0.1f);
        Click("words0");                    // 第二次点：山 不是要找的 石
        Assert.Equal("grey", PlayerLoop.FindActive("words0").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(PlayerLoop.FindActive("words0").GetComponent<BoxCollider2D>());     // 不能再点
        Assert.NotNull(PlayerLoop.FindActive("words1").GetComponent<BoxCollider2D>());
    }
}
