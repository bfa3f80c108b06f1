/*
 * Plays one bone animation as a cutscene that pauses at each voice-line trigger and resumes when
 * the line ends. Each trigger in handleAnimDel sets speed 0, starts a narration or speech UI with
 * HandleMusicPlayCallback as its end callback, and records a step code in CurDialogIndex. The
 * callback resets that code and usually sets the speed back to 1. Step 3 instead chains a second
 * line under step 4 before resuming. The MoveEnd trigger stops the animation and loads the next
 * main-line scene.
 */
using System.Collections.Generic;
using SmoothMoves;
using UnityEngine;

/// <summary>
/// 032_三笑姻缘_三笑姻缘4
/// </summary>
public class Chapter3_2_HSMW : CollectionAnimManager
{
    public BoneAnimation Cur_Anim;

    /// <summary>
    /// Step codes: 1, 2 and 11 resume straight away, 3 chains to 4, and 4 resumes. -1 means no line
    /// is pending, and the callback then does nothing.
    /// </summary>
    int CurDialogIndex = 0;	//默认没有读音

    public override void InheritStart()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        // The speed of the first animation state acts as play/pause for every step below.
        Cur_Anim.mAnimationStates[0].speed = 1;
    }

    public override void InheritOnMouseDown()
    {

    }

    public override void CollectDone()
    {
        Cur_Anim.mAnimationStates[0].speed = 1;
    }

    #region 动画触发
    void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);

        // Every branch except MoveEnd sets the speed to 0 and records a step code.
        if (evt.tag == "DesHSMW")
        {
            //画三笑姻缘
            Cur_Anim.mAnimationStates[0].speed = 0;
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-06", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 1;	//播放语音回调
        }
        else if (evt.tag == "WKSpeakToHSMW")
        {
            UITwoPersonSpeak twoPersonSpeak = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter3/UITwoPersonSpeak");
            // Each DialogOrder pairs a clip name with a bool; following the speaker comments, the
            // first and last lines pass false and the two middle ones pass true. The whole list
            // plays as one dialogue, and its end is reported through DialogOverCallBack.
            List<DialogOrder> dialogOrders = new List<DialogOrder>();
            dialogOrders.Add(new DialogOrder("c03-07", false));//悟空
            dialogOrders.Add(new DialogOrder("c03-08", true));//画师
            dialogOrders.Add(new DialogOrder("c03-09", true));//画师
            dialogOrders.Add(new DialogOrder("c03-10", false));//两个人喊叫
            twoPersonSpeak.PlayDialogueOrder(dialogOrders);
            twoPersonSpeak.DialogOverCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 2;	//播放语音回调
            Cur_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "Aside1")
        {
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-29", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 11;	//播放语音回调
            Cur_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "OldMoneySpeak")
        {
            ///老板信心强大 
            UISinglePersonSpeak SinglePerson = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter3/UISinglePersonSpeak");
            SinglePerson.Speak("OldMonkey", "c03-12", HandleMusicPlayCallback);
            CurDialogIndex = 3;	//播放语音回调
            Cur_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "MoveEnd")
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene();
        }
    }

    //阿里播放的回调
    void HandleMusicPlayCallback()
    {
        Debug.Log("CurDialogIndex = " + CurDialogIndex);
        if (CurDialogIndex == 1)
        {
            Cur_Anim.mAnimationStates[0].speed = 1;
            CurDialogIndex = -1;
        }
        else if (CurDialogIndex == 2)
        {
            Cur_Anim.mAnimationStates[0].speed = 1;
            CurDialogIndex = -1;
        }
        else if (CurDialogIndex == 3)
        {
            // Reset before the lookup. If the UI is null, the method returns with no step pending
            // and the speed still 0.
            CurDialogIndex = -1;

            UISinglePersonSpeak SinglePerson = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter3/UISinglePersonSpeak");
            if (SinglePerson == null)
            {
                return;
            }
            SinglePerson.Speak("OldMonkey", "c03-13", HandleMusicPlayCallback);
            // The second old-monkey line reuses this callback, and step 4 then resumes the
            // animation.
            CurDialogIndex = 4;	//播放语音回调

            Cur_Anim.mAnimationStates[0].speed = 0;
        }
        else if (CurDialogIndex == 4)
        {
            CurDialogIndex = -1;
            Cur_Anim.mAnimationStates[0].speed = 1;
        }
        else if (CurDialogIndex == 11)
        {
            CurDialogIndex = -1;
            Cur_Anim.mAnimationStates[0].speed = 1;
        }
    }
    #endregion
}
