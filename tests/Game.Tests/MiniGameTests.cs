using UnityEngine;

namespace Game.Tests;

// 章节里的小游戏与故事场景：SceneManager 载入章节场景，场景脚本由 open 放进去（场景不随代码提供），标签由 trigger 发出
public class MiniGameTests : GameRun
{
    static string Progress(int chapter) => PlayerData.uid + "_MainLineChapter" + chapter;

    // 新账号从大厅进入第 1 章（章节入口的消息 5：第 1 章，状态 Active；任务面板的故事按钮），SceneManager 载入第一个场景
    void EnterChapter1()
    {
        Start();
        TapWelcome();
        Click("closeButton");
        UIMgr.Single().postMsg(5, new List<object> { 1, (int)MainLineSmallMapItemStatus.Active });
        Click("storyLineButton");
        Wait(5f);
        Assert.Equal("Chapter1_1_1", Application.loadedLevelName);
    }

    static GameObject Open(string cls, params string[] fields)
    {
        var d = new Dictionary<string, string>();
        foreach (var f in fields) d[f.Split('=')[0]] = f.Split('=')[1];
        var g = PlayerLoop.Open(cls, d);
        Wait(0.5f);
        return g;
    }

    // 依次点选项，按动画的反应（赢的片段 / 输的片段）找出对的一个；输了先用输的标签结束反应
    static void AnswerOne(string anim, string winClip, string failClip, string winTag, string failTag, bool[] sawFail, Action<int> choose)
    {
        for (int i = 0; i < 3; i++)
        {
            choose(i);
            string screen = Look();
            Wait(1f);   // 反应片段放完，动画数据里的结束标签才到
            if (screen.Contains(anim + " [BoneAnimation]  bones " + winClip))
            {
                Assert.True(PlayerLoop.Trigger(anim, winTag));
                Wait(0.5f);
                return;
            }
            Assert.Contains(anim + " [BoneAnimation]  bones " + failClip, screen);
            sawFail[0] = true;
            Assert.True(PlayerLoop.Trigger(anim, failTag));
            Wait(0.5f);
        }
        Assert.Fail("no option was right");
    }

    [Fact]
    public void PickTheHanzi_Chapter1Game1_WinAndFailReactions_LastAnswerLoadsNextScene()
    {
        EnterChapter1();
        Open("chapter1_game_1");
        string screen = Look();
        Assert.Contains("Option1 [Animation, ClickHanZi, BoxCollider2D]", screen);
        Assert.Matches("TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[山石日月土水]\"", screen);
        int before = PlayerPrefs.GetInt(Progress(1));
        var sawFail = new bool[1];
        for (int q = 0; q < 6; q++)
            AnswerOne("AnimIdle", "dadui", "dacuo", "WinEnd", "FailedEnd", sawFail, i => Click("Option" + (i + 1)));
        Assert.True(sawFail[0]);
        Assert.Equal(before + 1, PlayerPrefs.GetInt(Progress(1)));
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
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
        int before = PlayerPrefs.GetInt(Progress(1));
        var sawFail = new bool[1];
        for (int q = 0; q < 6; q++)
            AnswerOne("Cur_Anim", "#1", "#2", "MoveEnd_Success", "MoveEnd_Failed", sawFail, i =>
            {
                Click("musicButtons" + i);
                Assert.Contains("bg [SpriteRenderer]  sprite btn_Reading", Look());   // 第一下只是播放读音
                Click("musicButtons" + i);
            });
        Assert.True(sawFail[0]);
        Assert.Equal(before + 1, PlayerPrefs.GetInt(Progress(1)));
        Assert.Equal("Chapter1_1_2", Application.loadedLevelName);
    }

    // 跳石头：答对猴子高兴、跳到下一块石头后出下一题；答错不高兴，结束标签后选项重新可点
    [Fact]
    public void StoneJump_Chapter1_HappyJumpsToNextStone_UnhappyReenablesOptions()
    {
        EnterChapter1();
        Open("chapter1");
        Assert.Matches("Option1 \\[Animation, ClickHanZi, BoxCollider2D\\]\\n\\s+TextMesh_Dynamic\\(Clone\\) \\[TextMesh\\]  text \"[山石日月土水]\"", Look());
        int before = PlayerPrefs.GetInt(Progress(1));
        var sawFail = new bool[1];
        for (int q = 0; q < 6; q++)
        {
            AnswerOne("Cur_Anim", "Happy", "UnHappy", "HappyDone", "UnHappyDone", sawFail, i => Click("chapter1/selectHanZiMgr/Option" + (i + 1)));
            Assert.Contains("Cur_Anim [BoneAnimation]  bones " + (q < 5 ? "JumpWK" : "Jump"), Look());
            foreach (var tag in new[] { "StartJump", "EndMove", "EndJump" })
                Assert.True(PlayerLoop.Trigger("Cur_Anim", tag));
            Wait(0.5f);
        }
        Assert.True(PlayerLoop.Trigger("Cur_Anim", "GameOver"));   // 最后一跳（Jump）的结束标签
        Wait(0.5f);
        Assert.True(sawFail[0]);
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
}
