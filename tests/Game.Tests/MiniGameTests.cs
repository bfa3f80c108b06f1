using UnityEngine;

namespace Game.Tests;

// 章节里的小游戏与故事场景：SceneManager 载入章节场景，场景脚本由 open 放进去（场景不随代码提供），标签由 trigger 发出
public class MiniGameTests : GameRun
{
    static string Progress(int chapter) => PlayerData.uid + "_MainLineChapter" + chapter;

    // 新账号从大厅进入第 1 章（回合格子、章节格子，任务面板的故事按钮），SceneManager 载入第一个场景
    void EnterChapter1()
    {
        Start();
        GiveMapItems();
        TapWelcome();
        Click("closeButton");
        ClickRound(1);
        ClickChapter(1);
        Click("storyLineButton");
        Wait(5f);
        Assert.Equal("Chapter1_1_1", Application.loadedLevelName);
    }

    // 付费章节：付了费、学到前一章的账号从地图进入，本机存档停在第 scene 个场景（"欢迎回来"里继续）
    void EnterAt(int chapter, int scene)
    {
        PaidAccountBefore(chapter);
        PlayerPrefs.SetInt(Progress(chapter), scene);
        ClickRound((chapter - 1) / 7 + 1);
        ClickChapter(chapter);
        Click("storyLineButton");
        Wait(3f);
        PlayerLoop.Click("continueBtn");     // 今天的新章才问"欢迎回来"，复习的章直接接着存档
        Wait(1f);
    }

    // 答完整个游戏（6 个字），第一题先点一个错的；答完最后一题载入下一个场景，进度加一
    static void PlayAll(int chapter, string next, string anim, string win, string fail, string winTag, string failTags, Func<int> wrong, Action<int> choose)
    {
        int before = PlayerPrefs.GetInt(Progress(chapter));
        Assert.True(AnswerOne(anim, win, fail, winTag, failTags, choose, wrong()));
        for (int q = 1; q < 6; q++)
            AnswerOne(anim, win, fail, winTag, failTags, choose);
        Assert.Equal(before + 1, PlayerPrefs.GetInt(Progress(chapter)));
        Assert.Equal(next, Application.loadedLevelName);
    }

    // 听到的字：重播按钮放的读音（替身声音长 0 s，同一帧里还在）
    static string Heard(string replay = "replayButton")
    {
        Assert.True(PlayerLoop.Click(replay));
        return DialogueItem.get().GetData(GameObject.Find("SoundMgr").GetComponents<AudioSource>().Last(a => a.clip.name.StartsWith("c")).clip.name).Content;
    }

    static string Word(string option) => GameObject.Find(option).transform.Find("TextMesh_Dynamic(Clone)").GetComponent<TextMesh>().text;

    // 不是 word 的那个选项（OptionN 从 0 数）
    static int Not(string word, string prefix = "Option", int from = 1)
    {
        for (int i = 0; ; i++)
            if (Word(prefix + (i + from)) != word) return i;
    }

    static GameObject Open(string cls, params string[] fields)
    {
        var d = new Dictionary<string, string>();
        foreach (var f in fields) d[f.Split('=')[0]] = f.Split('=')[1];
        var g = PlayerLoop.Open(cls, d);
        Wait(0.5f);
        return g;
    }

    // 从第 first 个起依次点选项，按动画的反应（赢的片段 / 输的片段）找出对的一个；输了先用输的标签结束反应。见到输了为真
    static bool AnswerOne(string anim, string winClip, string failClip, string winTag, string failTag, Action<int> choose, int first = 0)
    {
        bool sawFail = false;
        for (int k = 0; k < 3; k++)
        {
            choose((first + k) % 3);
            string screen = Look();
            Wait(1f);   // 反应片段放完，动画数据里的结束标签才到
            if (screen.Contains(anim + " [BoneAnimation]  bones " + winClip))
            {
                Assert.True(PlayerLoop.Trigger(anim, winTag));
                Wait(0.5f);
                return sawFail;
            }
            Assert.Contains(anim + " [BoneAnimation]  bones " + failClip, screen);
            sawFail = true;
            foreach (var tag in failTag.Split(','))
                Assert.True(PlayerLoop.Trigger(anim, tag));
            Wait(0.5f);
        }
        Assert.Fail("no option was right");
        return sawFail;
    }

    [Fact]
    public void PickTheHanzi_Chapter1Game1_WinAndFailReactions_LastAnswerLoadsNextScene()
    {
        EnterChapter1();
        Open("chapter1_game_1");
        string screen = Look();
        Assert.Contains("Option1 [Animation, ClickHanZi, BoxCollider2D]", screen);
        Assert.Matches("TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[山石日月土水]\"", screen);
        PlayAll(1, "Chapter1_1_2", "AnimIdle", "dadui", "dacuo", "WinEnd", "FailedEnd", () => Not(Heard()), i => Click("Option" + (i + 1)));
    }

    // 电视版：遥控器的方向键把焦点移到选项上，确认键就是点它
    [Fact]
    public void PickTheHanzi_TVRemote_FocusAnOptionAndPressIt()
    {
        Start("TV_Set_Platform");
        Prefab("UILobby", "@inactive=mTVMap", "mapItems=mTVMap/7");    // 电视地图上的章节格子（预制体内容）
        TapWelcome();
        Click("mapItems0");
        Click("storyLineButton");
        Wait(5f);
        Open("chapter1_game_1");
        foreach (var key in new[] { KeyCode.RightArrow, KeyCode.RightArrow })
        {
            PlayerLoop.PressKey(key);
            Wait(0.2f);
        }
        Assert.NotNull(PlayerLoop.FindActive("Option2/UICornerBorder(Clone)"));
        PlayerLoop.PressKey(KeyCode.Return);
        Wait(0.2f);
        Assert.Matches("AnimIdle \\[BoneAnimation\\]  bones (dadui|dacuo) playing", Look());
    }

    // 小游戏开始 2 秒后 UISence 出现跳过按钮，点了就换到下一个场景
    [Fact]
    public void SkipButton_ShowsTwoSecondsIntoAGame_AndLoadsTheNextScene()
    {
        EnterChapter1();
        Open("chapter1_game_1");
        Assert.Contains("skipButton (inactive)", Look());
        Wait(2f);
        Click("skipButton");
        Wait(1.5f);
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt(Progress(1)));
    }

    // 听音选读音：第一下播放，第二下作答
    [Fact]
    public void PickTheSound_Chapter1Game2_FirstTapPlaysSecondAnswers_LastAnswerLoadsNextScene()
    {
        EnterChapter1();
        Open("chapter1_game_2_and", "selectSoundMgr.chapterID=1", "selectSoundMgr.musicButtons=3");
        Wait(1f);
        string screen = Look();
        Assert.Contains("musicButtons0 [ClickMusicButton, BoxCollider2D]", screen);
        Assert.DoesNotContain("manager [SelectSoundMgr", screen);   // 按钮的 manager 就是上面的 SelectSoundMgr
        PlayAll(1, "Chapter1_1_2", "Cur_Anim", "#1", "#2", "MoveEnd_Success", "MoveEnd_Failed", () => Not(GameObject.Find("WordLabel(Clone)").GetComponent<UILabel>().text, "musicButtons", 0), i =>
        {
            Click("musicButtons" + i);
            Assert.Contains("bg [SpriteRenderer]  sprite btn_Reading", Look());   // 第一下只是播放读音
            Click("musicButtons" + i);
        });
    }

    // 跳石头：答对猴子高兴、跳到下一块石头后出下一题；答错不高兴，结束标签后选项重新可点
    [Fact]
    public void StoneJump_Chapter1_HappyJumpsToNextStone_UnhappyReenablesOptions()
    {
        EnterChapter1();
        Open("Chapter4LevelPreview", "@name=chapter1_game_1");
        Open("Chapter4LevelElem", "@name=Stones", "iStoneNum=6");
        Open("chapter1");
        Assert.Contains("Stone6 [SpriteRenderer", Look());
        Assert.Matches("Option1 \\[Animation, ClickHanZi, BoxCollider2D\\]\\n\\s+TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[山石日月土水]\"", Look());
        int before = PlayerPrefs.GetInt(Progress(1));
        for (int q = 0; q < 6; q++)
        {
            bool sawFail = AnswerOne("Cur_Anim", "Happy", "UnHappy", "HappyDone", "UnHappyDone", i => Click("Option" + (i + 1)), q == 0 ? Not(Heard()) : 0);
            Assert.True(sawFail || q > 0);
            Assert.Contains("Cur_Anim [BoneAnimation]  bones " + (q < 5 ? "JumpWK" : "Jump"), Look());
            foreach (var tag in new[] { "StartJump", "EndMove", "EndJump" })
                Assert.True(PlayerLoop.Trigger("Cur_Anim", tag));
            Wait(0.5f);
        }
        Assert.True(PlayerLoop.Trigger("Cur_Anim", "GameOver"));   // 最后一跳（Jump）的结束标签
        Wait(0.5f);
        Assert.Equal(before + 1, PlayerPrefs.GetInt(Progress(1)));
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
    }

    // 第 1 章第一个场景：山、石、日、月四处各有旁白、手指，点一下收卡动画出卡，再点卡收进来（+1），故事继续；最后换下一个场景
    [Fact]
    public void Shan_FourWordsEachShownAndCollected_ThenNextScene()
    {
        EnterChapter1();
        Open("Shan");
        Assert.True(PlayerLoop.Trigger("ChapterTitleAnim", "MoveEnd"));
        Wait(0.1f);
        foreach (var word in new[] { "Shan", "Shi", "Ri", "Yue" })
        {
            Assert.True(PlayerLoop.Trigger("ShanAnim", "Start" + word));
            Wait(1f);   // 旁白放完，手指指到字上
            string screen = Look();
            Assert.Matches("\\n      Finger\\n", screen);
            Click("Shan");
            Assert.Contains("CollectionAnimation(Clone) [BoneAnimation]  bones WuKong xin1 playing", Look());
            Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "ShowDone"));
            Click("Shan");
            Assert.Contains("WordAddOne(Clone) [UIPersonAdd1", Look());
            Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "CollectDone"));
            Wait(8f);   // 字的读音与旁白放完，故事继续
            Assert.DoesNotContain("ShanAnim [BoneAnimation]  bones #0 paused", Look());
        }
        int before = PlayerPrefs.GetInt(Progress(1));
        Assert.True(PlayerLoop.Trigger("ShanAnim", "StartComeOut"));
        Wait(1f);
        Assert.Equal(before + 1, PlayerPrefs.GetInt(Progress(1)));
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
    }

    // 选汉字的另两种写法：第二十章（待机片段结束标签 CommonEnd 才开放选项）与第十七章（收卡动画的子类，自己的 Start）
    [Fact]
    public void PickTheHanzi_Chapter20AndChapter17Variants_RunToNextScene()
    {
        EnterAt(20, 2);
        Assert.Equal("Chapter20_game_1", Application.loadedLevelName);
        Open("Chapter20_game_1");
        Assert.Matches("TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[种木朵红黄蓝]\"", Look());
        PlayAll(20, "Chapter20_game_2", "Cur_Anim", "#0", "#1", "WinEnd", "FailedEnd,CommonEnd", () => Not(Heard()), i => Click("Option" + (i + 1)));

        EnterAt(17, 1);
        Open("Chapter17_Game_1");
        Assert.Matches("TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[布打灰同乌头]\"", Look());
        PlayAll(17, "Chapter17_game_2", "Cur_Anim", "Win", "Failed", "MoveEnd_Success", "MoveEnd_Failed", () => Not(Heard()), i => Click("Option" + (i + 1)));
    }

    // 听音选读音的另一种写法（第十七章，按名字放片段）
    [Fact]
    public void PickTheSound_Chapter17Game2_RunsToTheChapterEnd()
    {
        EnterAt(17, 2);
        Open("Chapter17_Game_2", "selectSoundMgr.chapterID=17", "selectSoundMgr.musicButtons=3");
        Wait(1f);
        Assert.Matches("TextMesh\\(Clone\\) \\[TextMesh\\]  text \"(bù|dǎ|huī|tóng|wū|tóu)\"", Look());
        for (int q = 0; q < 6; q++)
            AnswerOne("Cur_Anim", "Win", "Failed", "MoveEnd_Success", "MoveEnd_Failed", i =>
            {
                Click("musicButtons" + i);
                Click("musicButtons" + i);
            });
        Assert.Equal("Credit", Application.loadedLevelName);   // 最后一个场景之后是片尾，进度回到 0
        Assert.Equal(0, PlayerPrefs.GetInt(Progress(17)));
    }

    // 收字卡的故事场景（第二章 DaHai）：旁白后手指指到字上，点一下出卡，再点卡收进袋子（袋子上的数字加一），故事继续；航海结束换场景
    [Fact]
    public void CollectCards_DaHai_ThreeCardsIntoTheBag_ThenNextScene()
    {
        EnterAt(2, 0);
        Open("DaHai");
        Wait(1f);   // 开场旁白放完，动画继续
        int bag = PlayerData.curChapterWordCardNum;
        foreach (var (tag, word) in new[] { ("FengStart", "风"), ("DianStart", "点"), ("YuStart", "雨") })
        {
            Assert.True(PlayerLoop.Trigger("Cur_Anim", tag));
            Wait(1f);
            Assert.Matches("\\n      Finger\\n", Look());
            Click("DaHai");
            Assert.Contains("label \"" + word + "\"", Look());
            Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "ShowDone"));
            Click("DaHai");
            Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "ShouKaPosition"));
            Wait(1f);   // 卡飞进袋子
            Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "CollectDone"));
            Wait(1f);
        }
        Assert.Equal(bag + 3, PlayerData.curChapterWordCardNum);
        Assert.True(PlayerLoop.Trigger("Cur_Anim", "HangHaiEnd"));
        Wait(0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt(Progress(2)));
        Assert.Equal("Chapter2_1_2", Application.loadedLevelName);
    }

    // 选美猴王：水字出卡收卡，选完后转场动画在 ChangeLevel 标签换到下一个场景
    [Fact]
    public void ChooseMonkeyKing_ShuiCard_ThenTransitionLoadsNextScene()
    {
        EnterChapter1();
        Open("ChooseMonkeyKing");
        Assert.True(PlayerLoop.Trigger("ChooseMonkeyKingAnim", "WordShui"));
        Wait(1f);
        Click("ChooseMonkeyKing");
        Assert.Contains("CollectionAnimation(Clone) [BoneAnimation]  bones WuKong xin1 playing textures shanZi=shui_01_Zi", Look());
        Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "ShowDone"));
        Click("ChooseMonkeyKing");
        Assert.True(PlayerLoop.Trigger("CollectionAnimation(Clone)", "CollectDone"));
        Assert.True(PlayerLoop.Trigger("ChooseMonkeyKingAnim", "ChooseMonkeyKingDone"));
        Wait(0.5f);
        Assert.True(PlayerLoop.Trigger("animChapterTrasition", "ChangeLevel"));
        Wait(0.5f);
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt(Progress(1)));
        Assert.True(PlayerLoop.Trigger("animChapterTrasition", "animEnd"));
        Wait(0.1f);
        Assert.DoesNotContain("ChapterTrasition(Clone)", Look());
    }

    // 旁白过场（石猴出世）：旁白文字，猴子说话，说完一秒后换场景
    [Fact]
    public void NarratedCutScene_MonkeyComeOut_SpeaksThenNextScene()
    {
        EnterChapter1();
        Open("MonkeyComeOut");
        Assert.True(PlayerLoop.Trigger("MonkeyBornAnimation", "MonkeySpeak"));
        string screen = Look();
        Assert.Contains("label \"我是从石头里蹦出来的！\"", screen);
        Assert.Contains("MonkeyBornAnimation [BoneAnimation]  bones #1 playing", screen);
        Wait(2f);
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt(Progress(1)));
    }

    // 第 1 章跳到水帘洞：六块石头，听到的字点对了猴子高兴、跳下一块，点错不高兴；Audio 重播；跳完换成"跳进水帘洞"
    [Fact]
    public void JumpToTheCave_Chapter1_HearTheWordJumpSixStones()
    {
        EnterChapter1();
        var console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        // 场景里：重播键 Audio 不带 Option 标签（它的碰撞体自己管），六个字是 Option，挂在一个父物体下（点中时它晃动）
        Open("Chapter1LevelElem", "@name=Stones", "iStoneNum=6");
        Open("Chapter1LevelOption", "@name=Audio", "iCurIndex=music");
        var words = new[] { "Shan", "Shi", "Ri", "Yue", "Tu", "shui" };
        foreach (var w in words)
            Open("Words/Chapter1LevelOption", "@name=" + w, "@tag=Option", "iCurIndex=" + w);
        Wait(6f);   // 提示语后放第一个字
        Assert.Contains("UiProgressTips(Clone) [UILabel]  label \"1/6\"", Look());
        string heard = Heard("Audio");   // 重播
        bool sawFail = false;
        for (int q = 0; q < 6; q++)
        {
            foreach (var w in q == 0 ? words.OrderBy(w => DialogueItem.get().GetData("c01-3" + Array.IndexOf(words, w)).Content == heard) : words.AsEnumerable())
            {
                Click(w);
                string screen = Look();
                if (screen.Contains("MonkeyAnimation [BoneAnimation]  bones Happy"))
                    break;
                Assert.Contains("MonkeyAnimation [BoneAnimation]  bones UnHappy", screen);
                sawFail = true;
                Assert.True(PlayerLoop.Trigger("MonkeyAnimation", "UnHappyDone"));
            }
            Assert.True(PlayerLoop.Trigger("MonkeyAnimation", "HappyDone"));
            Assert.Contains("MonkeyAnimation [BoneAnimation]  bones " + (q < 5 ? "JumpWK" : "Jump"), Look());
            foreach (var tag in new[] { "StartJump", "EndMove", "EndJump" })
                Assert.True(PlayerLoop.Trigger("MonkeyAnimation", tag));
            Wait(0.5f);
        }
        Console.SetOut(console);
        Assert.True(sawFail);
        Assert.DoesNotContain("Exception:", log.ToString());
        Assert.True(PlayerLoop.Trigger("MonkeyAnimation", "GameOver"));
        Wait(0.1f);
        string end = Look();
        Assert.Contains("JumpSLD (inactive)", end);
        Assert.Contains("JumpInSLD\n", end);
    }

    // 故事动画在事件标签处停下问一个字（第八章）：答对动画继续，答错选项马上重新可点；最后 MoveEnd 换场景
    [Fact]
    public void StoryPacedHanzi_Chapter8_EventsPauseForOneQuestionEach()
    {
        EnterAt(8, 1);
        Open("Chapter8_Game");
        var story = GameObject.Find("Cur_Anim").GetComponent<SmoothMoves.BoneAnimation>().mAnimationStates[0];
        var sawFail = false;
        for (int q = 0; q < 6; q++)
        {
            Assert.True(PlayerLoop.Trigger("Cur_Anim", "Event" + (q + 1)));
            Wait(0.1f);
            Assert.Equal(0f, story.speed);
            Assert.Matches("TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[上下入出抓走]\"", Look());
            int first = q == 0 ? Not(Heard()) : 0;
            for (int k = 0; story.speed == 0f; k++)
            {
                int i = (first + k) % 3 + 1;
                Click("Option" + i);
                if (story.speed == 0f)
                {
                    sawFail = true;   // 答错：选项马上可点
                    Assert.Contains("Option" + (i % 3 + 1) + " [Animation, ClickHanZi, BoxCollider2D]", Look());
                }
            }
            Wait(2.5f);
            Assert.Contains("Option1 (inactive)", Look());
        }
        Assert.True(sawFail);
        Assert.True(PlayerLoop.Trigger("Cur_Anim", "MoveEnd"));
        Wait(0.5f);
        Assert.Equal("Chapter8_game_2", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt(Progress(8)));
    }

    // 没有说话骨骼的单人对话（第八、十七章）：说话的气泡是预制体内容（open UISinglePersonSpeak @prefab list=名字），
    // 按说话人的名字找到气泡，显示这句话，故事暂停；说完点遮罩，故事继续
    [Fact]
    public void SingleSpeech_Chapters8And17_TheSpeakersBubbleShowsTheSpeech_MaskGoesOn()
    {
        EnterAt(8, 0);
        Prefab("UISinglePersonSpeak", "list=Monkey");
        Open("ChapterMgr", "CurChapterID=8", "boneAnimations=1");
        Assert.True(PlayerLoop.Trigger("boneAnimations0", "WuKongSpeak"));
        Wait(2f);
        string screen = Look();
        Assert.Contains("say [UILabel]  label \"师父，我来保护你去西天取经！\"", screen);
        Assert.Contains("bones #0 paused", screen);
        Click("mask");
        screen = Look();
        Assert.DoesNotContain("UISinglePersonSpeak(Clone)", screen);
        Assert.Contains("bones #0 playing", screen);

        EnterAt(17, 0);
        Prefab("UISinglePersonSpeak", "list=XiaoBai,WuKongXiaoBai");
        Open("ChapterMgr", "CurChapterID=17", "boneAnimations=1");
        Assert.True(PlayerLoop.Trigger("boneAnimations0", "WuKongXiaoBaiSpeak"));
        Wait(2f);
        Assert.Matches("XiaoBai \\(inactive\\)\\n\\s+WuKongXiaoBai\\n(.*\\n)*\\s+say \\[UILabel\\]  label \"小白龙，你在这里等着，我去看看。\"", Look());
    }
}
