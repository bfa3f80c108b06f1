/*
 * Runs the "test the parent" mini-game on a SmoothMoves bone animation. Init reads the oracle
 * character for the current chapter, and for later chapters the previous one, swaps them onto
 * bones and plays a start animation. Animation user triggers then attach ClickCard handlers to
 * bones: picking today's or yesterday's card leads to SelectTodayOrYesterDay, and picking an
 * option leads to SelectOption, which checks it against correctWord. The animation, UI and oracle
 * items are static so the static Init, PreEvent and NextEvent can drive the one running instance.
 * Update plays queued sounds one at a time and runs the first-time setup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 测测家长小游戏
/// </summary>
public class TestingParent : MonoBehaviour 
{
    /// <summary>
    /// Used only when PlayerData.curPlayChapterIndex is still 0, meaning no chapter was set from
    /// outside.
    /// </summary>
    public int curChapterIndex = 1;       //关卡索引
    /// <summary>
    /// Static so the static methods can reach it. It is assigned in Awake, so a second instance
    /// would take it over.
    /// </summary>
    private static SmoothMoves.BoneAnimation testingParentAnim = null;//MonoBehaviour进行骨骼动画管理

    private static UITestingParent uiTestingParent;                   //测测家长小游戏界面    
    /// <summary>
    /// Maps each option word to the world position of its result bone. It is filled by the
    /// ChooseOption triggers, cleared on StartChoose and read by SelectOption.
    /// </summary>
    private Dictionary<string, Vector3> dictTestingParentOption = new Dictionary<string, Vector3>();    //确考当前"才"应该出现的位置

    private static OracleItem yesterdayOracleItem;                    //昨天选择的卜辞信息
    private static OracleItem todayOracleItem;                        //我今天要选择的卜辞信息

    private void Awake()
    {
        // Needs a BoneAnimation on the same GameObject; the trigger delegate registered next is
        // how the animation calls back into this class.
        testingParentAnim = GetComponent<BoneAnimation>();
        // 注册游戏动画闭环运行
        testingParentAnim.RegisterUserTriggerDelegate(AnimTestingParentDel);

        ClientGlobalData.playerGame = (int)eMotionGameType.eMTestingParent;
    }

    /// <summary>
    /// isFlag makes the setup block in Update run once; isContinue is the gate that lets only one
    /// queued sound play at a time.
    /// </summary>
    bool isFlag = true;
    bool isContinue = true;
    public Queue<string> queueAudios = new Queue<string>();         //待播放的音效队列

    private void Start()
    {
        // 外部没有设置关卡id时，使用本地设置的关卡索引
        if (PlayerData.curPlayChapterIndex == 0)
        {
            PlayerData.curPlayChapterIndex = curChapterIndex;
        }
        //先删掉所有其它的界面，只有这个小游戏界面
        UIMgr.Single().DestroyUI<UISence>();                                                                               //销毁主界面
        // uiTestingParent is set here, and SetTrace and Init run from the first Update, which
        // comes after Start, so the UI already exists when they use it.
        uiTestingParent = UIMgr.Single().CreateOrGetUI<UITestingParent>(ClientGlobalData.UIPrefabPath + "UITestingParent");
    }

    private IEnumerator Test(string id)
    {
        // PlayCommonMusic returns the clip length in seconds. The gate reopens only after that
        // long, so the next queued sound cannot overlap this one.
        float time = CClientApp.get().PlayCommonMusic(id);
        yield return new WaitForSeconds(time);
        isContinue = true;
    }

    void Update()
    {
        // On the first frame the queue is empty. The setup block below then enqueues "sound95",
        // which starts on the second frame. A later "sound101" waits until sound95's length has
        // passed.
        if (isContinue && queueAudios.Count > 0)
        {
            isContinue = false;
            string name = queueAudios.Dequeue();
            // StartCoroutine by name passes one argument, the sound id, to Test.
            StartCoroutine("Test", name);
        }
        if (isFlag)
        {
            //音效：考考爹，看卜辞~ 
            queueAudios.Enqueue("sound95");
            //设置败证
            SetTrace();
            //初始化
            Init();
            isFlag = false;
        }
    }

    // 设置败证痕迹和中间选中痕迹
    void SetTrace()
    {
        // content
        GameObject traceContent = testingParentAnim.GetBoneTransform("ContentPos").gameObject;
        // The content trace is positioned from the ContentPos bone of the animation.
        uiTestingParent.SetContentTracePos(traceContent);

        // 选中结果
        List<GameObject> lstTraceOption = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            // i from 0 to 2 gives "ChooseOption01Pos", "ChooseOption02Pos" and
            // "ChooseOption03Pos".
            string aniName = "ChooseOption0" + (i + 1) + "Pos";
            GameObject traceOption = testingParentAnim.GetBoneTransform(aniName).gameObject;
            lstTraceOption.Add(traceOption);
        }
        if (lstTraceOption.Count > 0)
        {
            uiTestingParent.SetOptionTracePosList(lstTraceOption);
        }
    }

    // 游戏开始初始化
    static void Init()
    {
        //先给关卡赋值，这样就可以读出本关对应的甲骨文字信息
        string todayOracleId = MainLineChapter.Instance.GetOracleIdByChapterId(PlayerData.curPlayChapterIndex);
        // An empty id means the chapter has no oracle entry. Only an error is logged and no start
        // animation plays.
        if (todayOracleId != string.Empty)
        {
            todayOracleItem = Oracle.Instance.GetOracleInfoById(todayOracleId);
            // 第一章的甲骨文
            if (PlayerData.curPlayChapterIndex == 1)
            {
                // Chapter 1 has no previous chapter, so only today's word is swapped in and
                // "Start1" plays.
                testingParentAnim.SwapBoneTexture("TodayWord", "TestingParentGameWords", "wang-01", todayOracleItem.altasName, todayOracleItem.oldSpriteName);
                testingParentAnim.Play("Start1");
            }
            // 后面章节的甲骨文
            else
            {
                // Chapter n uses chapter n−1 as yesterday; for example, chapter 3 reads chapter
                // 2's oracle id. If that id is empty, yesterdayOracleItem keeps whatever it held
                // before.
                string yesterdayOracleId = MainLineChapter.Instance.GetOracleIdByChapterId(PlayerData.curPlayChapterIndex - 1);
                if (yesterdayOracleId != string.Empty)
                {
                    yesterdayOracleItem = Oracle.Instance.GetOracleInfoById(yesterdayOracleId);
                }
                testingParentAnim.SwapBoneTexture("TodayWord", "TestingParentGameWords", "wang-01", todayOracleItem.altasName, todayOracleItem.oldSpriteName);
                testingParentAnim.SwapBoneTexture("YesterdayWord", "TestingParentGameWords", "wang-01", yesterdayOracleItem.altasName, yesterdayOracleItem.oldSpriteName);
                testingParentAnim.Play("Start2");
            }
        }
        else
        {
            Debug.LogError("读取章节对应的甲骨文字 错误");
        }
    }

    // 动画播放闭环后一个回调接口
    void AnimTestingParentDel(UserTriggerEvent evt)
    {
        // 初始选卡结束后在此之后显示的按键响应（在显示的过程中没有按键响应）
        if (evt.tag == "StartChoose")
        {
            // Clearing at the start of each choosing round makes the option positions get recorded
            // again for this round.
            dictTestingParentOption.Clear();
        }
        else if (evt.tag == "Start1Today" || evt.tag == "Start2Today")
        {
            // A ClickCard is added only the first time this bone fires the trigger. Later triggers
            // reuse it and do not add the button to the UI again. Id "1" marks today's card for
            // SelectTodayOrYesterDay.
            ClickCard cc = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (null == cc)
            {
                cc = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                cc.OnClickCallBack = SelectTodayOrYesterDay;
                cc.id = "1";
                uiTestingParent.buttons.Add(evt.boneTransform.gameObject);
                uiTestingParent.DeleteButtons("ChooseOption01");
                uiTestingParent.DeleteButtons("ChooseOption02");
                uiTestingParent.DeleteButtons("ChooseOption03");
            }
        }
        else if (evt.tag == "Start2Yesterday")
        {
            ClickCard cc = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (null == cc)
            {
                cc = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                cc.OnClickCallBack = SelectTodayOrYesterDay;
                // Id "0" marks yesterday's card, which SelectTodayOrYesterDay answers with
                // yesterday's old and new sprites.
                cc.id = "0";
                uiTestingParent.buttons.Add(evt.boneTransform.gameObject);
                uiTestingParent.DeleteButtons("ChooseOption01");
                uiTestingParent.DeleteButtons("ChooseOption02");
                uiTestingParent.DeleteButtons("ChooseOption03");
            }
        }
        // 游戏主要播放逻辑
        // 第一个选项
        else if (evt.tag == "ChooseOption1")
        {
            ClickCard cc = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (null == cc)
            {
                cc = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                cc.OnClickCallBack = SelectOption;
                // The option word becomes the card id, so SelectOption receives the chosen word as
                // selected_word.
                cc.id = todayOracleItem.option[0];
                uiTestingParent.buttons.Add(evt.boneTransform.gameObject);
                uiTestingParent.DeleteButtons("TodayBG");
                uiTestingParent.DeleteButtons("YesterdayBG");
            }
            Vector3 v = testingParentAnim.GetBoneTransform("ChooseOption01Result").position;
            // Only the first position per word is kept in a round, so a word that appears twice
            // among the options keeps its first bone's position.
            if (!dictTestingParentOption.ContainsKey(todayOracleItem.option[0]))
            {
                dictTestingParentOption.Add(todayOracleItem.option[0], v);
            }
        }
        // 第二个选项
        else if (evt.tag == "ChooseOption2")
        {
            ClickCard cc = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (null == cc)
            {
                cc = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                cc.OnClickCallBack = SelectOption;
                cc.id = todayOracleItem.option[1];
                uiTestingParent.buttons.Add(evt.boneTransform.gameObject);
                uiTestingParent.DeleteButtons("TodayBG");
                uiTestingParent.DeleteButtons("YesterdayBG");
            }
            Vector3 v = testingParentAnim.GetBoneTransform("ChooseOption02Result").position;
            if (!dictTestingParentOption.ContainsKey(todayOracleItem.option[1]))
            {
                dictTestingParentOption.Add(todayOracleItem.option[1], v);
            }
        }
        // 第三个选项
        else if (evt.tag == "ChooseOption3")
        {
            ClickCard cc = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (null == cc)
            {
                cc = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                cc.OnClickCallBack = SelectOption;
                cc.id = todayOracleItem.option[2];
                uiTestingParent.buttons.Add(evt.boneTransform.gameObject);
                uiTestingParent.DeleteButtons("TodayBG");
                uiTestingParent.DeleteButtons("YesterdayBG");
            }
            Vector3 v = testingParentAnim.GetBoneTransform("ChooseOption03Result").position;
            if (!dictTestingParentOption.ContainsKey(todayOracleItem.option[2]))
            {
                dictTestingParentOption.Add(todayOracleItem.option[2], v);
            }
        }
    }

    void SelectOption(string selected_word)
    {
        bool isAnswer = false;
        // Both branches show the next button; isAnswer only decides the result style passed to
        // ShowResult.
        if (todayOracleItem.correctWord == selected_word)
        {
            CClientApp.get().PlayCommonMusic("sound84");
            testingParentAnim.Play("Success");
            uiTestingParent.SetNextBtnVisible(true);
            isAnswer = true;
        }
        else
        {
            CClientApp.get().PlayCommonMusic("sound96");
            testingParentAnim.Play("Fail");
            uiTestingParent.SetNextBtnVisible(true);
        }
        Vector3 v = new Vector3();
        // The result marker appears only when the word has a recorded position; otherwise only the
        // sound and animation play.
        if (dictTestingParentOption.ContainsKey(selected_word) && dictTestingParentOption.TryGetValue(selected_word, out v))
        {
            uiTestingParent.ShowResult(isAnswer, v);
        }
    }

    public void SelectTodayOrYesterDay(string id)
    {
        // Id "0" shows yesterday's answer, and id "1" moves to today's options. Any other id does
        // nothing.
        if (id == "0")
        {
            Debug.Log(yesterdayOracleItem.ToString());
            Debug.Log(todayOracleItem.ToString());
            testingParentAnim.SwapBoneTexture("OldWord", "TestingParentGameWords", "wang-01", yesterdayOracleItem.altasName, yesterdayOracleItem.oldSpriteName);
            testingParentAnim.SwapBoneTexture("NewWord", "TestingParentGameWords", "wang-02", yesterdayOracleItem.altasName, yesterdayOracleItem.newSpriteName);
            testingParentAnim.Play("Answer");
            uiTestingParent.ShowAnswer(yesterdayOracleItem.desn, true);
        }
        else if (id == "1")
        {
            // This sound is queued rather than played at once, so it waits behind any sound still
            // in the queue, such as the opening "sound95".
            queueAudios.Enqueue("sound101");
            testingParentAnim.SwapBoneTexture("MiddleWord", "TestingParentGameWords", "wang-01", todayOracleItem.altasName, todayOracleItem.oldSpriteName);
            testingParentAnim.Play("Choose");
            uiTestingParent.ShowOption(todayOracleItem.option, true);
        }
    }

    /// <summary>
    /// Static entry that reruns Init, replaying the start animation for the current chapter.
    /// </summary>
    public static void PreEvent()
    {
        Init();
    }

    public static void NextEvent()
    {
        // Same steps as the id "1" branch of SelectTodayOrYesterDay, except the sound plays
        // directly and skips the queue.
        CClientApp.get().PlayCommonMusic("sound101");
        testingParentAnim.SwapBoneTexture("MiddleWord", "TestingParentGameWords", "wang-01", todayOracleItem.altasName, todayOracleItem.oldSpriteName);
        testingParentAnim.Play("Choose");
        uiTestingParent.ShowOption(todayOracleItem.option, true);
    }

    void OnDestroy()
    {
        // 删除的时候销毁UI
        if (uiTestingParent != null)
        {
            // Only the UI GameObject is destroyed; the static uiTestingParent field still holds
            // its reference.
            Destroy(uiTestingParent.gameObject);
        }
    }
}
