using UnityEngine;

namespace Game.Tests;

public class ChapterTests : GameRun
{
    static int Progress(int chapter) => PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapter" + chapter);

    static void Trigger(string name, string tag) => Assert.True(PlayerLoop.Trigger(name, tag), "nothing took " + tag + " at " + name);

    // 大厅里点回合格子、小地图上点章节格子，任务面板选"故事"，下载资源后进入场景
    static void EnterChapter(int round, int chapter)
    {
        ClickRound(round);
        ClickChapter(chapter);
        Click("storyLineButton");
        Wait(3f);
    }

    static void EnterChapter1() => EnterChapter(1, 1);

    void StartInChapter1()
    {
        Start();
        GiveMapItems();
        TapWelcome();
        EnterChapter1();
    }

    // 场景的 ChapterMgr 放完最后一段（标签 MoveEndOver）：进入下一个场景
    static void EndScene(int chapter = 1)
    {
        Assert.NotNull(PlayerLoop.Open("ChapterMgr", new Dictionary<string, string> { ["CurChapterID"] = chapter.ToString(), ["boneAnimations"] = "1" }));
        Wait(0.1f);
        Trigger("boneAnimations0", "MoveEndOver");
        Wait(0.5f);
    }

    // 场景里的返回键，UIExit 确认（消息 6）：回到大厅
    static void LeaveToLobby()
    {
        Click("backButton");
        Click("Button_Yes");
        Wait(3f);
    }

    // 下载章节资源时的加载界面，第一个场景到了就关掉
    [Fact]
    public void EnterChapter1_LoadsBundlesAndFirstSceneWithUISence()
    {
        StartInChapter1();

        string screen = Look();
        Assert.Contains("scene \"Chapter1_1_1\"", screen);
        Assert.Contains("UISence(Clone) [UISence]", screen);
        Assert.DoesNotContain("UILoading(Clone)", screen);
        Assert.Contains("sound sound87", screen);
        Assert.Equal(0, Progress(1));
    }

    [Fact]
    public void EnterChapter_ServerDown_ShowsDownloadErrorThenWelcome()
    {
        Start();
        GiveMapItems();
        TapWelcome();
        Server.Stop();
        EnterChapter1();
        string screen = Look();
        Assert.Contains("UIMessageBox(Clone)", screen);
        Assert.Contains("下载错误", screen);
        Assert.DoesNotContain("UISence(Clone)", screen);
        Click("confimBtn");   // 回到欢迎画面
        Wait(2f);
        screen = Look();
        Assert.Contains("WelcomViewAnimationController(Clone)", screen);
        Assert.DoesNotContain("UILobby(Clone)", screen);
    }

    [Fact]
    public void PlayStory_NarrationSpeakerClickWordCollectsCard_ThenNextScene()
    {
        StartInChapter1();
        Assert.NotNull(PlayerLoop.Open("ChapterMgr", new Dictionary<string, string> { ["CurChapterID"] = "1", ["boneAnimations"] = "1", ["isChapterFirstScene"] = "true" }));
        Wait(0.1f);
        Trigger("chapterTitleAnim", "MoveEnd");

        // 旁白：文字与声音同时出现，动画暂停，声音结束后继续
        Trigger("boneAnimations0", "Aside02");
        string screen = Look();
        Assert.Contains("label \"有一天，仙石裂开了，蹦出一只石猴。\"", screen);
        Assert.Contains(GameObject.Find("SoundMgr").GetComponents<AudioSource>(), a => a.clip.name == "c01-09");   // 替身声音长 0 s
        Assert.Contains("bones #0 paused", screen);
        Wait(1f);
        Assert.Contains("bones #0 playing", Look());

        // 角色说话：说话者的骨骼抖动
        Trigger("boneAnimations0", "MonkeySpeak");
        screen = Look();
        Assert.Contains("label \"我是从石头里蹦出来的！\"", screen);
        Assert.Contains("MK2 [Animation]  animation RoleShake", screen);
        Wait(1f);

        // 点字：引导语后出现手指，点击后出卡，再点收卡入袋
        Trigger("boneAnimations0", "StartShan");
        Assert.Contains("label \"看，这是一座高高的山。跟我学：\"", Look());
        Wait(1f);
        screen = Look();
        Assert.DoesNotContain("Finger (inactive)", screen);
        Assert.Contains("ChapterMgr [ChapterMgr, BoxCollider2D]", screen);
        Click("ChapterMgr");
        Wait(2f);
        Assert.Contains("WordLabel(Clone) [UILabel, FollowTarge]  label \"山\"", Look());
        Trigger("CollectionAnimation(Clone)", "ShowDone");
        Click("ChapterMgr");
        Trigger("CollectionAnimation(Clone)", "ShouKaPosition");
        Wait(1f);
        Trigger("CollectionAnimation(Clone)", "CollectDone");
        Assert.Contains("Number [UILabel]  label \"1\"", Look());
        Assert.Equal(1, PlayerData.curChapterWordCardNum);

        Trigger("boneAnimations0", "MoveEndOver");
        Wait(0.5f);
        Assert.Contains("scene \"Chapter1_1_2\"", Look());
        Assert.Equal(1, Progress(1));
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapterWordNum1"));   // "继续"时恢复
    }

    [Fact]
    public void LeaveHalfway_ReEntryOffersContinueAndRestart()
    {
        StartInChapter1();
        EndScene();
        EndScene();
        Assert.Contains("scene \"Chapter1_1_3\"", Look());

        LeaveToLobby();
        string screen = Look();
        Assert.Contains("UILobby(Clone)", screen);
        Assert.DoesNotContain("UISence(Clone)", screen);
        Assert.Equal(2, Progress(1));

        // 再进：欢迎回来，继续（消息 20）从第三个场景接着玩
        EnterChapter1();
        Assert.Contains("UIWelcomeBack(Clone)", Look());
        Click("continueBtn");
        Wait(0.5f);
        screen = Look();
        Assert.Contains("scene \"Chapter1_1_3\"", screen);
        Assert.DoesNotContain("UIWelcomeBack(Clone)", screen);
        Assert.Equal(2, Progress(1));

        // 再退出再进：重来（消息 19）回到第一个场景
        LeaveToLobby();
        EnterChapter1();
        Click("restartBtn");
        Wait(0.5f);
        Assert.Contains("scene \"Chapter1_1_1\"", Look());
        Assert.Equal(0, Progress(1));
    }

    [Fact]
    public void FinishChapter_CreditLotteryResult_SavesUploadsAndLocksNextChapterForToday()
    {
        StartInChapter1();
        for (int i = 0; i < 11; i++) EndScene();
        Assert.Contains("scene \"Credit\"", Look());
        Assert.Equal(0, Progress(1));

        DrawRoleCardToResult();
        Assert.Contains("UIToday(Clone) [UIResult]", Look());
        Assert.Equal(6, BagData.dictZiCard.Count);
        string role = BagData.cachedLotteryRoleId;
        Assert.Contains(role, PlayerPrefs.GetString(PlayerData.uid + "_roleCard"));
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerData.uid + "_latestCompleteChapter"));
        Assert.True(PlayerData.IsTodayPlay());
        string accounts = File.ReadAllText(Path.Combine(Data, "server", "accounts.json"));
        Assert.Contains("\"latestCompleteChapter\":\"1\"", accounts);

        // 回地图（消息 18）：小地图上第一章已通关（不再带箭头），第二章今天不能再玩
        Click("mapButton");
        Wait(3f);
        Assert.Contains("ShellCount [UILabel]  label \"6\"", Look());
        Assert.Equal(MainLineSmallMapItemStatus.Open, MainLineSmallMap.Instance.GetMainLineSmallInfo(1)[0].status);
        Assert.Null(PlayerLoop.FindActive("UISmallMap(Clone)/ItemButtons0/ArrowObject"));
        Assert.NotNull(PlayerLoop.FindActive("UISmallMap(Clone)/ItemButtons0"));
        ClickChapter(2);
        Assert.Contains("今天已经不能再玩了", Look());
        Click("confimBtn");

        // 复习已通关的第一章：片尾不抽卡，直接出结果，不再加卡
        string roleCards = PlayerPrefs.GetString(PlayerData.uid + "_roleCard");
        EnterChapter1();
        for (int i = 0; i < 11; i++) EndScene();
        Assert.NotNull(PlayerLoop.Open("Credit", null));
        Wait(0.5f);
        string screen = Look();
        Assert.Contains("UIToday(Clone) [UIResult]", screen);
        Assert.Contains("roleCard (inactive)", screen);   // 没有抽卡
        Assert.Equal(6, BagData.dictZiCard.Count);
        Assert.Equal(roleCards, PlayerPrefs.GetString(PlayerData.uid + "_roleCard"));
    }

    // 片尾：抽角色卡（消息 14），翻开一张，收卡（消息 15）后出结果
    static void DrawRoleCardToResult()
    {
        Assert.NotNull(PlayerLoop.Open("Credit", null));
        Wait(0.5f);
        foreach (var tag in new[] { "Click1", "Click2", "Click3" }) Trigger("SelectRoleAnim", tag);
        Click("Click2");
        Trigger("SelectRoleAnim", "MoveEnd");
        Wait(0.5f);
        Assert.Contains("scene \"Credit_2\"", Look());
        Assert.NotNull(PlayerLoop.Open("Credit_ShouKa", null));
        Wait(0.5f);
        Trigger("CollectionAnim", "ShowDone");
        Click("Credit_ShouKa");
        Trigger("CollectionAnim", "ShowKaPosition");
        Wait(1f);
        Trigger("CollectionAnim", "CollectDone");
        Wait(2f);
    }

    // 电视：结果界面上遥控器的键探查退出框，不给它加上一个（加上的会暂停游戏）；等一会儿 mapButton 照样回地图
    [Fact]
    public void TV_ResultScreen_RemoteAfterAWhileGoesBackToTheMap()
    {
        StartTVAgain();
        Prefab("UILobby", "@inactive=mTVMap", "mapItems=mTVMap/7");
        TapWelcome();
        Click("mapItems0");
        Click("storyLineButton");
        Wait(3f);
        for (int i = 0; i < 11; i++) EndScene();
        DrawRoleCardToResult();
        foreach (var key in new[] { KeyCode.RightArrow, KeyCode.RightArrow, KeyCode.RightArrow })
        {
            PlayerLoop.PressKey(key);
            Wait(1f);
        }
        PlayerLoop.PressKey(KeyCode.Return);
        Wait(3f);
        Assert.Contains("UISmallMap(Clone)", Look());
        Assert.Equal(1f, Time.timeScale);
    }

    // 第一章学完、家长设了每天两章：第二章从地图进，片尾同样抽角色卡再出结果
    [Fact]
    public void Chapter2_AfterChapter1WithTwoADay_EndsInRoleCardDrawAndResult()
    {
        StartInChapter1();
        PlayerPrefs.SetInt(PlayerData.uid + "_ReadCountEveryDay", 2);   // 家长设置每天两章
        for (int i = 0; i < 11; i++) EndScene();
        DrawRoleCardToResult();
        Click("mapButton");
        Wait(3f);
        ClickChapter(2);
        Click("storyLineButton");
        Wait(3f);
        Assert.Contains("scene \"Chapter2_1_1\"", Look());
        EndScene(2);
        EndScene(2);
        DrawRoleCardToResult();             // 抽卡时第二章的角色卡表
        Assert.Contains("UIToday(Clone) [UIResult]", Look());
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerData.uid + "_latestCompleteChapter"));
    }

    // 第二十章（已付费、已通到第十九章的账号；服务器已开放到第二十章）：两人对话，对话后点字
    [Fact]
    public void PaidChapter20_TwoPersonSpeechThenSpeakFinishedClickWord()
    {
        PaidAccountBefore(20);
        EnterChapter(3, 20);
        Assert.Contains("scene \"Chapter20_1_1\"", Look());
        Assert.NotNull(PlayerLoop.Open("ChapterMgr", new Dictionary<string, string> { ["CurChapterID"] = "20", ["boneAnimations"] = "1" }));
        Wait(0.1f);

        Trigger("boneAnimations0", "Talk06");
        Wait(0.1f);
        string screen = Look();
        Assert.Contains("UITwoPersonSpeak(Clone) [UITwoPersonSpeak]", screen);
        Assert.Contains("label \"我们再等一等吧。\"", screen);
        Assert.Contains("bones #0 paused", screen);
        Click("mask");
        screen = Look();
        Assert.DoesNotContain("UITwoPersonSpeak(Clone)", screen);
        Assert.Contains("bones #0 playing", screen);

        Trigger("boneAnimations0", "duoZi");
        Wait(0.1f);
        Click("mask");
        Assert.Contains("ChapterMgr [ChapterMgr, BoxCollider2D]", Look());
        Click("ChapterMgr");
        Wait(2f);
        Assert.Contains("label \"朵\"", Look());
    }
}
