/*
 * Plays a two-part cutscene whose steps are chained by animation triggers and voice-line
 * callbacks. Cur_Anim0 runs first, and its MoveEnd trigger starts a narration; when that narration
 * finishes, Cur_Anim takes over. Cur_Anim's triggers pause it at speed 0 while a speech UI plays.
 * The shared HandleMusicPlayCallback then reads CurDialogIndex to choose the next step: resume,
 * queue another line, or load the next scene. CurDialogIndex is the only state linking a trigger
 * to its callback.
 */
using System.Collections.Generic;
using SmoothMoves;
using UnityEngine;

/// <summary>
/// 032_三笑姻缘_三笑姻缘1
/// </summary>
public class Chapter3_1_SLDN : CollectionAnimManager
{
    public BoneAnimation Cur_Anim;
    public BoneAnimation Cur_Anim0;

    /// <summary>
    /// Step code for the voice line now playing: 1 to 4 select a follow-up in
    /// HandleMusicPlayCallback, and -1 means nothing is pending, so the callback does nothing.
    /// </summary>
    int CurDialogIndex = 0;	//默认没有读音

    void Awake()
    {
        // Both animations start hidden. InheritStart shows only Cur_Anim0, and Cur_Anim appears
        // once step 1's narration ends.
        Cur_Anim.gameObject.SetActive(false);
        Cur_Anim0.gameObject.SetActive(false);
    }

    public override void InheritStart()
    {
        Cur_Anim0.gameObject.SetActive(true);
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        Cur_Anim0.RegisterUserTriggerDelegate(handleAnimDel0);
        // The speed of the first animation state serves as play/pause throughout: 1 runs it and 0
        // halts it while a voice line plays.
        Cur_Anim0.mAnimationStates[0].speed = 1;
    }
    public override void InheritOnMouseDown() { }
    public override void CollectDone()
    {
        Cur_Anim.mAnimationStates[0].speed = 1;
    }

    #region 动画触发

    void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "WKSpeak1")
        {
            //路过读音 
            UISinglePersonSpeak SinglePerson = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter3/UISinglePersonSpeak");
            // The line, the step code and the pause only happen when the UI was obtained; on null
            // the animation keeps running and CurDialogIndex is unchanged.
            if (SinglePerson != null)
            {
                SinglePerson.Speak("Monkey", "c03-02", HandleMusicPlayCallback);
                CurDialogIndex = 2;	//播放语音回调
                Cur_Anim.mAnimationStates[0].speed = 0;
            }
        }
        else if (evt.tag == "SmallMonkeySpeak")
        {
            //八戒过来喊吃饭 
            UITwoPersonSpeak twoPersonSpeak = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter3/UITwoPersonSpeak");
            twoPersonSpeak.InitData("cp03_03", "cp03_20", new Vector3(0.8f, 0.8f, 0.8f), new Vector3(1f, 1f, 1f));
            List<string> soundStr = new List<string>();
            soundStr.Add("c03-04");	//八戒
            soundStr.Add("c03-05");	//悟空
            twoPersonSpeak.PlayDialogue(soundStr);
            // Step 4 makes the end of this two-line dialogue load the next main-line scene.
            twoPersonSpeak.DialogOverCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 4;	//播放语音回调
            Cur_Anim.mAnimationStates[0].speed = 0;
        }
    }

    void handleAnimDel0(UserTriggerEvent evt)
    {
        if (evt.tag == "ShowAside")
        {
            //1分钟以后
        }
        else if (evt.tag == "MoveEnd")
        {
            //在屋顶上
            Cur_Anim0.Stop();
            // Cur_Anim0 is stopped here but stays visible until step 1's callback hides it.
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-01", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 1;	//播放语音回调
        }
    }

    //阿里播放的回调
    void HandleMusicPlayCallback()
    {
        // Worked chain: MoveEnd sets 1, and the callback swaps to Cur_Anim. WKSpeak1 then sets 2,
        // and the callback plays c03-03 under 3. The callback for 3 resumes Cur_Anim.
        if (CurDialogIndex == 1)
        {
            Cur_Anim0.gameObject.SetActive(false);
            Cur_Anim.gameObject.SetActive(true);

            Cur_Anim.mAnimationStates[0].speed = 1;
            CurDialogIndex = -1;
        }
        else if (CurDialogIndex == 2)
        {
            // Reset first; it is set to 3 only after the next narration has been wired to this
            // same callback.
            CurDialogIndex = -1;

            // Cur_Anim was already paused by WKSpeak1 and stays paused through the second line.
            Cur_Anim.mAnimationStates[0].speed = 0;
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-03", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 3;	//播放语音回调
        }
        else if (CurDialogIndex == 3)
        {
            CurDialogIndex = -1;
            Cur_Anim.mAnimationStates[0].speed = 1;
        }
        else if (CurDialogIndex == 4)
        {
            CurDialogIndex = -1;
            SceneManager.Instance.LoadMainLineNextScene();
        }
    }
    #endregion
}
