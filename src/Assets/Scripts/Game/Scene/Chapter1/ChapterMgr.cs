/*
 * Plays a chapter scene as a chain of bone animations, each holding several takes; triggers from
 * the current take drive dialog, camera shake, click-word prompts and the move to the next take.
 * Awake loads the chapter's ChapterEventData list. Any trigger tag not handled directly is matched
 * against those events in CommonDialog, which pauses the take and opens an aside, single-speaker
 * or two-person UI. When that UI finishes, the callback either resumes the take or, for click-word
 * events, shows a finger and a collider and waits for a press. The press runs GenWoXueMusic, and
 * CollectDone resumes the take. After the last take of the last animation, the next main-line
 * scene or a chapter transition is loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LitJson;


public class ChapterMgr : CollectionAnimManager
{
    /// <summary>
    /// Set in Awake and cleared to null when the scene ends (MoveEndOver, or MoveEnd without a
    /// transition) and in Destroy.
    /// </summary>
    public static ChapterMgr Instance;

    public int chapterId { get { return CurChapterID; } }
    /// <summary>
    /// Chooses the event list in Awake and the UI prefab folder "Chapter" + id. Chapter 1 also gets
    /// the one-time sound and keeps its ClickRole colliders enabled while the finger is shown.
    /// </summary>
    public int CurChapterID; //当前章节值
    /// <summary>
    /// When true, InheritStart shows the chapter title instead of starting the first take;
    /// PlayChapterFirstScene starts the take later.
    /// </summary>
    public bool isChapterFirstScene = false; //是不是该章节第一个场景
    /// <summary>
    /// When true, the end of the last take creates the ChapterTrasition prefab instead of loading
    /// the next scene.
    /// </summary>
    public bool isChapterTrasition = false; //跳转到下一个章节
    bool c;
    GameObject chapter_title;
    /// <summary>
    /// Played in list order by MoveEnd and TurnNextAnima. The list must hold at least one entry,
    /// because InheritStart reads index 0.
    /// </summary>
    public List<SmoothMoves.BoneAnimation> boneAnimations; //每一个时间点就为一个动画实体

    public List<ChapterEventData> EventDataList;

    /// <summary>
    /// Bone objects given a ClickRole on "AddBoxCollider". Outside chapter 1, their BoxColliders
    /// are turned off while a finger prompt is up, and CollectDone turns them back on.
    /// </summary>
    private List<GameObject> colliderList;


    void Awake()
    {
        // CurChapterID must be set before Awake runs, since it picks the events here.
        EventDataList = ChapterDataMgr.get().GetDataById(CurChapterID);
        colliderList = new List<GameObject>();
        foreach (var item in boneAnimations)
        {
            item.updateColors = true;
        }


        Instance = this;
    }
    public override void InheritStart()
    {
        UITools.ReleaseMemory();

        // Every animation is hidden, stopped and kept from playing on its own, and all share
        // handleAnimDel. Only the one made active next is shown.
        foreach (var item in boneAnimations)
        {
            item.playAutomatically = false;
            item.gameObject.SetActive(false);
            item.Stop();
            item.RegisterUserTriggerDelegate(handleAnimDel);
        }

        animationIndex = 0;
        Cur_Anim = boneAnimations[animationIndex];
        Cur_Anim.gameObject.SetActive(true);

        // On a chapter's first scene, the title prefab is created under this object and the
        // current take is not started here.
        if (isChapterFirstScene)
        {

            GameObject chapter_titlePre = ResourceManager.Instance.LoadResouce<GameObject>("MainLine/Common/Prefabs/ChapterTitle");
            chapter_title = Instantiate(chapter_titlePre, Vector3.zero, Quaternion.identity) as GameObject;
            chapter_title.transform.parent = this.transform;

            chapter_title.GetComponent<ChapterTitle>().Play(CurChapterID);

        }
        else
        {
            // cur_AnimStateIndex is still 0 at this point, so the first take of the first
            // animation plays.
            Cur_Anim.Play(cur_AnimStateIndex);
            Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;
        }
    }

    public override void InheritOnMouseDown()
    {
        // StopCoroutine with a string stops coroutines started with the same string. A second
        // press therefore restarts GenWoXueMusic instead of running two copies.
        StopCoroutine("GenWoXueMusic");
        StartCoroutine("GenWoXueMusic");
    }


    /// <summary>
    /// Gates the chapter-1 sound in ShowFinger. It starts at 1 and fun raises it to 2; since 2 &gt;
    /// 2 is false, it stays 2, so the sound plays once.
    /// </summary>
    int count = 1;
    public void fun()
    {
        CClientApp.get().PlayCommonMusic("sound29", _eSoundLayer.LayerNormal);
        count++;
    }

    /// <summary>
    /// 根我学一下，放出拼音，点字
    /// </summary>
    /// <returns></returns>
    IEnumerator GenWoXueMusic()
    {
        // canClick is cleared before the first yield, so later presses do nothing until
        // HandelShowFingerEvent sets it again.
        if (curEventData.canClick)
        {
            PlayCard(curEventData.clickWordData.WordSpriteName, "fengZD", curEventData.clickWordData.WordSpriteAtals);
            curEventData.canClick = false;

            float times = 0;
            // Waits for sound02's length plus 0.5 s, then for the word audio's length, with
            // StopCurMusicValue(0) and then StopCurMusicValue(1) called after each wait.
            times = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            yield return (new WaitForSeconds(times + 0.5f));

            StopCurMusicValue(0);

            yield return (new WaitForSeconds(PlayWordMusic()));
            StopCurMusicValue(1);
        }

    }

    /// <summary>
    /// 播放点击词语的语音内容
    /// </summary>
    float PlayWordMusic()
    {
        // Returns the playing time reported by UISence.showDialog. For speakFinishClickWord events
        // it plays wordDialogID. Otherwise it plays the second id: for "w0,w1" that is w1. Fewer
        // than two ids, or null ids, throw inside the try; the error is logged and 0 is returned,
        // so the coroutine does not wait.
        string s = string.Empty;
        if (curEventData.speakFinishClickWord)
        {
            s = curEventData.wordDialogID;
            // No callback is passed, so PlayAside logs "callBack == null" and the take stays
            // paused.
            return PlayAside(s, null, true);
        }
        else
        {
            try
            {
                s = curEventData.dialogIds.Split(',')[1];
                return PlayAside(s, null, true);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
        }

        return 0;
    }


    /// <summary>
    /// Starts the current take that InheritStart held back on a chapter's first scene.
    /// </summary>
    public void PlayChapterFirstScene()
    {
        Cur_Anim.Play(cur_AnimStateIndex);
        Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;
    }

    //骨骼动画播放完毕后调用的方法
    public override void CollectDone()
    {

        // Resumes the current take and turns the collected bone colliders back on.
        Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;

        foreach (var item in colliderList)
        {
            BoxCollider bo = item.GetComponent<BoxCollider>();
            if (bo != null)
                bo.enabled = true;

        }
    }
    /// <summary>
    /// Tags listed here are handled directly; any other tag goes to CommonDialog. An event whose
    /// tag equals one of these names is therefore never reached.
    /// </summary>
    public void handleAnimDel(SmoothMoves.UserTriggerEvent evt) //动画播放过来的回调
    {
        if (evt.tag == "AddBoxCollider") //添加boxcollider 同时添加 ClickRole 脚本
        {
            // Each bone gets a ClickRole and a place in colliderList only the first time its tag
            // fires.
            if (evt.boneTransform.gameObject.GetComponent<ClickRole>() == null)
            {
                evt.boneTransform.gameObject.AddComponent<ClickRole>();
                BoxCollider bx = evt.boneAnimation.transform.GetComponent<BoxCollider>();
                colliderList.Add(evt.boneTransform.gameObject);
            }
        }

        else if (evt.tag == "MoveEndOver") //结束场景
        {
            Cur_Anim.Stop();
            // Both static references are cleared before the scene load starts.
            Instance = null;
            CollectionAnimManager.Instance = null;

            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        else if (evt.tag == "TurnNextAnima") //播放下一个动画分支
        {
            TurnNextAnima();
        }
        else if (evt.tag == "MoveEnd") //分支动画播放器完成
        {
            MoveEnd();
        }
        else if (evt.tag == "ShakeStart") //画面摇晃特效
        {
            // ScreenShake is added on each ShakeStart. ShakeEnd removes only the first one found,
            // so a second ShakeStart without an end leaves one shake running.
            Camera.main.gameObject.AddComponent<ScreenShake>();
        }
        else if (evt.tag == "ShakeEnd")
        {
            ScreenShake ss = Camera.main.GetComponent<ScreenShake>();
            Destroy(ss);
        }
        else if (evt.tag == "CallRole")
        {
            // Does nothing when RoleManager.Instance is null.
            if (RoleManager.Instance != null)
            {
                RoleManager.Instance.HideChapterMgr();
            }
        }
        else if (evt.tag == "Pause")
        {
            if (RoleManager.Instance != null)
            {
                RoleManager.Instance.PauseChapterAniamtion(true);
            }
        }
        else
        {
            CommonDialog(evt);
        }

    }
    /// <summary>
    /// Searches events in list order and handles only the first one whose tag matches, because of
    /// the break below; later events with the same tag are ignored. When nothing matches, nothing
    /// happens and the take keeps running.
    /// </summary>
    private void CommonDialog(SmoothMoves.UserTriggerEvent evt)
    {
        foreach (ChapterEventData chapter in EventDataList)
        {
            if (evt.tag == chapter.eventTagName)
            {
                //初始化时 canClick = false
                curEventData = chapter;
                // Pauses the take so the animation waits for the dialog. The matching callback
                // sets the speed back to 1.
                Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 0;
                switch (chapter.eventType)
                {
                    case ChapterEventType.Aside:
                        {
                            // curId 1 means the finish callback resumes the take, or shows the
                            // finger for speakFinishClickWord events. curId 2 means it always
                            // shows the finger.
                            curId = 1;
                            PlayAside(chapter.dialogIds, HandleMusicPlayCallback);
                            break;
                        }
                    case ChapterEventType.SingleSpeak:
                        {
                            curId = 1;
                            // With bone names, the ids play one by one as asides while the first
                            // bone shakes. Dequeue removes ids from the stored event's queue.
                            if (chapter.roleBoonNamesList != null && chapter.roleBoonNamesList.Count > 0)
                            {
                                PlayAside(chapter.dialogIdsQuene.Dequeue(), HandleRoleToAsideMusicCallBack);
                                string boonName = chapter.roleBoonNamesList[0];
                                GameObject go = Cur_Anim.GetBoneTransform(boonName).gameObject;
                                AddRoleSpeakAnimation(go);
                            }
                            else
                                PlaySingerSpeak(chapter.dialogIds, HandleMusicPlayCallback, chapter.personNames, CurChapterID);
                            break;
                        }
                    case ChapterEventType.TwoPeopleSpeake:
                        {
                            curId = 1;
                            PlayTwoPersonSpeak(chapter.twoPersonSpeakData, HandleMusicPlayCallback, CurChapterID);
                            break;
                        }
                    case ChapterEventType.ClickWord:
                        {
                            curId = 2;
                            // For example, with "NULL,w1" no audio plays before the prompt, the
                            // finger appears at once, and w1 plays after the click.
                            string sp = chapter.dialogIds.Split(',')[0];
                            ShowCanClickEffect(chapter.clickWordData.FingerName);
                            if ("NULL" == sp)
                            {
                                HandleMusicPlayCallback();
                            }
                            else
                                PlayAside(sp, HandleMusicPlayCallback);
                            break;

                        }

                }


                break;
            }
        }
    }

    /// <summary>
    /// Index into boneAnimations of the animation currently shown.
    /// </summary>
    int animationIndex;
    /// <summary>
    /// Index of the playing take in Cur_Anim.mAnimationStates; reset to 0 whenever the animation
    /// changes.
    /// </summary>
    int cur_AnimStateIndex; //BoneAnimation内动画播放器的状态 ，就是不同的Takes
    SmoothMoves.BoneAnimation Cur_Anim;
    int curId;
    /// <summary>
    /// The last event matched by CommonDialog; the callbacks and GenWoXueMusic read it.
    /// </summary>
    ChapterEventData curEventData;

    /// <summary>
    /// Jumps to the next animation's first take, whatever takes remain in the current one. After
    /// the last animation, it loads the next scene without checking isChapterTrasition.
    /// </summary>
    void TurnNextAnima()
    {
        animationIndex++;
        if (animationIndex < boneAnimations.Count)
        {
            Cur_Anim.gameObject.SetActive(false);
            Cur_Anim = boneAnimations[animationIndex];
            Cur_Anim.gameObject.SetActive(true);
            cur_AnimStateIndex = 0;
            Cur_Anim.Play(cur_AnimStateIndex);
            Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;

        }
        else
        {
            Debug.Log("GameOver!");
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
    }


    /// <summary>
    /// Moves to the next take. Past the last take, it moves to the next animation at take 0; past
    /// the last animation, it ends the chapter. For example, with two animations of three takes
    /// each, MoveEnd after take 2 of animation 0 plays take 0 of animation 1.
    /// </summary>
    void MoveEnd()
    {
        cur_AnimStateIndex++;
        if (cur_AnimStateIndex < Cur_Anim.mAnimationStates.Length)
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(cur_AnimStateIndex);
            Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;
        }
        else
        {
            animationIndex++;
            if (animationIndex < boneAnimations.Count)
            {
                Cur_Anim.gameObject.SetActive(false);
                Cur_Anim = boneAnimations[animationIndex];
                Cur_Anim.gameObject.SetActive(true);
                cur_AnimStateIndex = 0;
                Cur_Anim.Play(cur_AnimStateIndex);
                Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;

            }
            else
            {
                Debug.Log("GameOver!");
                Cur_Anim.Stop();
                // With a transition, the prefab is created and Instance is left set; otherwise
                // Instance is cleared and the next scene loads.
                if (isChapterTrasition)
                {
                    GameObject chaterTrasition = ResourceManager.Instance.LoadResouce<GameObject>("MainLine/Common/Prefabs/ChapterTrasition");
                    Instantiate(chaterTrasition);
                }
                else
                {
                    Instance = null;
                    SceneManager.Instance.LoadMainLineNextScene(false);
                }

            }
        }
    }

    /// <summary>
    /// 切换声音的回调
    /// </summary>
    void HandleRoleToAsideMusicCallBack()
    {
        // Each finished aside plays the next queued id. When the queue is empty, every Animation
        // component on the first bone is removed, which ends the RoleShake added by
        // AddRoleSpeakAnimation, and the take resumes.
        if (curEventData.dialogIdsQuene.Count > 0)
        {
            PlayAside(curEventData.dialogIdsQuene.Dequeue(), HandleRoleToAsideMusicCallBack);
        }
        else
        {
            string boonName = curEventData.roleBoonNamesList[0];
            GameObject go = Cur_Anim.GetBoneTransform(boonName).gameObject;
            Animation[] als = go.GetComponents<Animation>();
            foreach (var item in als)
			{
                Destroy(item);
			}

            Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;
        }
        
    }

    /// <summary>
    /// 播放音乐结束或播放文字结束的回调
    /// </summary>
    void HandleMusicPlayCallback()
    {if(sence!=null)

        sence.MusicAsideCallBack = null;

        // curId was set by CommonDialog for the current event.
        if (curId == 1)
        {
            if (curEventData.speakFinishClickWord)
            {
                ShowCanClickEffect(curEventData.clickWordData.FingerName);
                HandelShowFingerEvent();
            }
            else
                Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 1;
        }
        else if (curId == 2)
        {
            HandelShowFingerEvent();
        }
    }

    /// <summary>
    /// 播放完毕后跟随着手指
    /// </summary>
    void HandelShowFingerEvent()
    {
        // Pauses the take, allows the click and places a 2 by 2 collider at the finger. The
        // finger's screen position becomes a fraction of the screen size, offset by 0.5 and scaled
        // by 10.24 wide and 6.15 high. For example, on a 1024x768 screen a finger at (768, 384)
        // gives (0.25 × 10.24, 0) = (2.56, 0).
        Cur_Anim.mAnimationStates[cur_AnimStateIndex].speed = 0;
        curEventData.canClick = true;

        Vector3 fingerWorldVec = ShowFinger(curEventData.clickWordData.FingerName);
        Vector3 viewVec = Camera.main.WorldToScreenPoint(fingerWorldVec);
        Vector3 viewVec2 = Camera.main.WorldToViewportPoint(fingerWorldVec);
        float width = 10.24f;
        float height = 6.15f;
        float widthRatio = viewVec.x / Screen.width;
        float heightRatio = viewVec.y / Screen.height;
        float widthRightValue = (widthRatio - 0.5f) * width;
        float heightRightValue = (heightRatio - 0.5f) * height;
        CreateCollider(widthRightValue, heightRightValue, 2, 2);

        // Outside chapter 1, the BoxColliders of collected bones are turned off while the prompt
        // is up; CollectDone turns them back on.
        if (CurChapterID != 1)
        {
            foreach (var item in colliderList)
            {

                BoxCollider bo = item.GetComponent<BoxCollider>();
                if (bo != null)
                    bo.enabled = false;
            }
        }
    }

    /// <summary>
    /// 播放旁白
    /// </summary>
    /// <param name="capterId">需要播放的对话ID</param>
    /// <param name="callBack">UISence回调</param>
    /// <param name="isShowBg">是否显示背景</param>
    /// <returns></returns>
    UISence sence;
    /// <summary>
    /// Fetches or creates the shared UISence and replaces its previous callback. The scene is kept
    /// in sence so HandleMusicPlayCallback can clear the callback. Returns the playing time from
    /// showDialog.
    /// </summary>
    float PlayAside(string capterId, HandleCallBackEventMethod callBack, bool isShowBg = false)
    {
        sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        sence.MusicAsideCallBack = callBack;
        float times = sence.showDialog(capterId, isShowBg);
        if (callBack == null)
        {
            Debug.Log("callBack == null");
        }
        
        return times;
    }

    //单人对话
    void PlaySingerSpeak(string capterIds, HandleCallBackEventMethod callBack, string SpriteName, int chapterID)
    {
        // The path uses CurChapterID: for chapter 3 it is UIChapterPrefabPath +
        // "Chapter3/Prefabs/UISinglePersonSpeak.prefab".
        UISinglePersonSpeak singlePersonSpeak = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIChapterPrefabPath + "Chapter" + CurChapterID + "/Prefabs/UISinglePersonSpeak.prefab");
        singlePersonSpeak.Speak(SpriteName, capterIds, callBack);
    }


    /// <summary>
    /// 双人对话
    /// </summary>
    /// <param name="twoPersonSpeakData">双人对话数据结构</param>
    /// <param name="callBack">完成回调</param>
    /// <param name="chapterID">章节ID</param>
    void PlayTwoPersonSpeak(TwoPersonSpeakData twoPersonSpeakData, HandleCallBackEventMethod callBack, int chapterID)
    {
        Debug.Log("chapterID=" + chapterID);
        UITwoPersonSpeak dialog = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIChapterPrefabPath + "Chapter" + CurChapterID + "/Prefabs/UITwoPersonSpeak.prefab");
        dialog.InitData(twoPersonSpeakData.leftSpriteName, twoPersonSpeakData.rightSpriteName, twoPersonSpeakData.leftScale, twoPersonSpeakData.rightScale);
        dialog.PlayDialogueOrder(twoPersonSpeakData.orderList);
        // HandleMusicPlayCallback is set as the dialog's finish handler after the order list is
        // handed over.
        dialog.DialogOverCallBack = HandleMusicPlayCallback;
    }

    /// <summary>
    /// 显示手指
    /// </summary>
    /// <param name="boneName">骨骼名字</param>
    /// <returns></returns>
    Vector3 ShowFinger(string boneName)
    {

        // Plays sound29 only on the first finger prompt of chapter 1; see count.
        if ((count == 1)&&(CurChapterID == 1))
        {
            fun();

            if (count > 2) {
                count = 0;
            }
        }

        // If the bone is missing, an error is logged and Vector3.one is returned as the position.
        Transform boneTransform = Cur_Anim.GetBoneTransform(boneName);
        Vector3 worldVec = Vector3.one;
        if (boneTransform != null)
        {
            worldVec = Cur_Anim.GetBoneTransform(boneName).position; //世界坐标

            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(worldVec); //这个特效是持续的

            // Chapter index 1 also gets the finger animation on top of the lasting click effect.
            if (PlayerData.curPlayChapterIndex == 1)
            {
                 
                UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(worldVec); //这个只有在第一章会做一个动画展示

            }
        }
        else
        {
            Debug.LogError("找不到骨骼 boneName:" + boneName);
        }
        return worldVec;
    }
    void ShowCanClickEffect(string boneName)
    {
    }

    /// <summary>
    /// Adds an Animation with the "RoleShake" clip, loaded from Resources, only when the object has
    /// none; later calls just play it again once. The clip is removed again in
    /// HandleRoleToAsideMusicCallBack.
    /// </summary>
    private void AddRoleSpeakAnimation(GameObject go)
    {
        Animation ani = go.GetComponent<Animation>();
        if (ani == null)
        {
            ani = go.AddComponent<Animation>();
            string strName = "RoleShake";
            string strAssetPath = "Main/Animation/" + strName;
            AnimationClip ac = Resources.Load(strAssetPath) as AnimationClip;
            ani.AddClip(ac, strName);
            ani.clip = ac; //默认动画
            ani.wrapMode = WrapMode.Once;
        }
        ani.Play();
    }


    /// <summary>
    /// Runs the base cleanup, clears Instance, destroys every animation's GameObject and the title,
    /// then empties the lists. OnDestroy calls it.
    /// </summary>
    public void Destroy()
    {
        base.Destroy();
        Instance = null;

        for (int i = 0; i < boneAnimations.Count; i++)
        {
            Destroy(boneAnimations[i].gameObject);
            boneAnimations[i] = null;

        }

        if (chapter_title != null)
        {
            Destroy(chapter_title.gameObject);
            chapter_title = null;
        }
        if (boneAnimations != null)
            boneAnimations.Clear();
        if (EventDataList != null)
            EventDataList.Clear();
        if (colliderList != null)
            colliderList.Clear();
    }

    void OnDestroy()
    {
        Debug.Log("Chapter mgr onDestory");
        Destroy();
    }
}
