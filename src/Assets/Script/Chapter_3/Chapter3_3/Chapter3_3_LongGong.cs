/*
 * Runs a scene across three bone animations. Cur_Anim0 plays an intro, and its MoveEnd trigger
 * hands over to Success_Anim, whose triggers pause it for narrations, a tap prompt and a
 * SelectHanZiMgr round. Answers come back through GameCallBack: a right answer resumes
 * Success_Anim, and a wrong one moves three of its sprites away and plays failed_Anim.
 * failed_Anim's FailedMoveEnd trigger moves the sprites back and turns the colliders on again.
 * CurDialogIndex links each narration to HandleMusicPlayCallback, and Success_Anim's MoveEnd
 * trigger loads the next main-line scene.
 */
using SmoothMoves;
using UnityEngine;

/// <summary>
/// 033_龙宫取宝
/// </summary>
public class Chapter3_3_LongGong : CollectionAnimManager
{
    public BoneAnimation Success_Anim;      //——成功动画
    public BoneAnimation Cur_Anim0;		//—开始动	画
    public BoneAnimation failed_Anim;		//—失败动画

    /// <summary>
    /// 1 and 2 mark the narrations started by Aside_1 and wkSpeak; each resumes Success_Anim and
    /// resets to -1.
    /// </summary>
    int CurDialogIndex = 0;	//默认没有读音
    public SelectHanZiMgr hanziMgr;
    /// <summary>
    /// Set only in Awake. It decides whether InheritStart shows the WordCardCopy object and whether
    /// CollectDone hides it again.
    /// </summary>
    bool isShowWordCard;//true时因为没有打开卡片 false 反之

    void Awake()
    {
        Success_Anim.gameObject.SetActive(false);
        Cur_Anim0.gameObject.SetActive(false);
        failed_Anim.gameObject.SetActive(false);
        // From here on, hanziMgr reports answers to GameCallBack.
        hanziMgr.InitData(GameCallBack);
        // GetUI only looks up, while the later CreateOrGetUI calls may create one, so this records
        // whether a UISence already existed when Awake ran.
        if (UIMgr.Single().GetUI<UISence>() == null)//因为没有展示对话 所以要自己画字
        {
            isShowWordCard = true;
        }
    }

    public override void InheritStart()
    {
        Cur_Anim0.gameObject.SetActive(true);
        Cur_Anim0.Play(0);
        Success_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        failed_Anim.RegisterUserTriggerDelegate(handleAnimDel_Failed);
        Cur_Anim0.RegisterUserTriggerDelegate(handleAnimDel_0);
        Cur_Anim0.mAnimationStates[0].speed = 1;
        if (isShowWordCard)
        {
            // WordCardCopy is found as a sibling of the UI's word card, through the card's parent
            // transform.
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").wordCard.transform.parent.FindChild("WordCardCopy").gameObject.SetActive(true);
        }
    }

    public override void InheritOnMouseDown()
    {
        PlayCard("xiao_03_Zi", "fengZD", "Word_Hui_Image_1");
        // Unlike the narrations in handleAnimDel, this one passes true and sets no callback or
        // step code.
        UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        UISence.showDialog("c03-21", true);
    }

    public override void CollectDone()
    {
        if (isShowWordCard)
        {
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").wordCard.transform.parent.FindChild("WordCardCopy").gameObject.SetActive(false);
        }
        // Resumes Success_Anim, which the xiaoZi trigger left at speed 0.
        Success_Anim.mAnimationStates[0].speed = 1;

    }

    #region 动画触发

    private void handleAnimDel(UserTriggerEvent evt)
    {
        // Aside_1 and wkSpeak each pause Success_Anim and start a narration;
        // HandleMusicPlayCallback resumes it once the narration ends.
        if (evt.tag == "Aside_1")
        {
            //——小字一 页面结果
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-14", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 1;	//播放语音回调
            Success_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "wkSpeak")
        {
            //—悟空其实八戒也可能 结果
            UISence UISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            UISence.showDialog("c03-15", false);
            UISence.MusicAsideCallBack = HandleMusicPlayCallback;
            CurDialogIndex = 2;	//播放语音回调
            Success_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "xiaoZi")
        {
            //—小字走路 结果
            HandelShowFingerEvent();
            // Success_Anim stays paused after the tap prompt until CollectDone sets the speed back
            // to 1.
            Success_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "Small")
        {
            // —小字字卡画完
            Success_Anim.mAnimationStates[0].speed = 0;
            // The round opens with Success_Anim paused; a right answer or game over in
            // GameCallBack resumes it.
            hanziMgr.gameObject.SetActive(true);
            hanziMgr.ReplayGame();
        }
        else if (evt.tag == "MoveEnd")
        {
            SceneManager.Instance.LoadMainLineNextScene();
        }
    }

    private void handleAnimDel_Failed(UserTriggerEvent evt)
    {
        if (evt.tag == "FailedMoveEnd")
        {
            // After the failure clip, the three sprites return to z 0, and Success_Anim stays
            // paused with the colliders back on for another answer.
            ShowSuccessWkAndLongWang(true);
            Success_Anim.mAnimationStates[0].speed = 0;
            failed_Anim.gameObject.SetActive(false);
            hanziMgr.showBoxCollider(true);
        }
    }
    void handleAnimDel_0(UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd")
        {
            Cur_Anim0.Stop();
            Cur_Anim0.gameObject.SetActive(false);
            // Handover: the intro is hidden, and Success_Anim is shown and started from clip 0 at
            // full speed.
            Success_Anim.gameObject.SetActive(true);
            Success_Anim.Play(0);
            Success_Anim.mAnimationStates[0].speed = 1;
        }
    }

    //阿里播放的回调
    void HandleMusicPlayCallback()
    {
        // Steps 1 and 2 do the same thing: reset to -1 and resume Success_Anim. Any other value
        // does nothing.
        if (CurDialogIndex == 1)
        {
            CurDialogIndex = -1;
            Success_Anim.mAnimationStates[0].speed = 1;
        }
        else if (CurDialogIndex == 2)
        {
            CurDialogIndex = -1;
            Success_Anim.mAnimationStates[0].speed = 1;
        }
    }

    #endregion

    float GameCallBack(GameResultType type)
    {
        // Every branch returns 0. A right answer moves the sprites back, hides failed_Anim and
        // resumes Success_Anim.
        if (type == GameResultType.Success)
        {
            ShowSuccessWkAndLongWang(true);
            failed_Anim.gameObject.SetActive(false);
            Success_Anim.mAnimationStates[0].speed = 1;
        }
        else if (type == GameResultType.Failed)
        {
            Debug.LogError("答错了");
            ShowSuccessWkAndLongWang(false);
            // failed_Anim plays clip 1 while the three sprites are away; its FailedMoveEnd trigger
            // undoes the move.
            failed_Anim.gameObject.SetActive(true);
            failed_Anim.Play(1);
        }
        else if (type == GameResultType.GameOver)
        {
            Success_Anim.mAnimationStates[0].speed = 1;
            // Turns off the hanziMgr component itself, which is separate from the GameObject
            // activation the Small trigger uses.
            hanziMgr.enabled = false;
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// 盖住页面
    /// </summary>
    /// <param name="state"></param>
    void ShowSuccessWkAndLongWang(bool state)
    {
        // false moves the parents of sprites Bone 11, WK1 and longwang1 to world position (0, 0,
        // -100), and true puts them at the origin. Both cases set the full world position, so x
        // and y become 0 either way.
        if (state == false)
        {
            Success_Anim.GetSpriteTransform("Bone 11").parent.transform.position = new Vector3(0, 0, -100);
            Success_Anim.GetSpriteTransform("WK1").parent.transform.position = new Vector3(0, 0, -100);
            Success_Anim.GetSpriteTransform("longwang1").parent.transform.position = new Vector3(0, 0, -100);
        }
        else
        {
            Success_Anim.GetSpriteTransform("Bone 11").parent.transform.position = new Vector3(0, 0, 0);
            Success_Anim.GetSpriteTransform("WK1").parent.transform.position = new Vector3(0, 0, 0);
            Success_Anim.GetSpriteTransform("longwang1").parent.transform.position = new Vector3(0, 0, 0);
        }
    }
    private void HandelShowFingerEvent()
    {
        var pos = ShowFinger("Event");
        Vector3 wordScreenPoint = Camera.main.WorldToScreenPoint(pos);
        Vector3 viewPoint = Camera.main.WorldToViewportPoint(pos);

        // The bone's screen point is turned into fractions of the screen size, then scaled to a
        // 10.24 by 6.15 span centred on zero.
        float sceneWidth = 10.24f;
        float sceneHeight = 6.15f;
        float xPercent = wordScreenPoint.x / Screen.width;
        float yPercent = wordScreenPoint.y / Screen.height;
        // Example: on a 1024x768 screen with the bone at screen point (768, 384), xPercent is 0.75
        // and yPercent is 0.5. That gives xpos (0.75 - 0.5) * 10.24 = 2.56 and ypos 0.
        float xpos = (xPercent - 0.5f) * sceneWidth;
        float ypos = (yPercent - 0.5f) * sceneHeight;

        // Creates a 2 by 2 collider at the converted position.
        CreateCollider(xpos, ypos, 2f, 2f);
    }
    private Vector3 ShowFinger(string boneName)
    {
        Transform endNode = Success_Anim.GetBoneTransform(boneName);
        Vector3 position = Vector3.one;
        // The bone's world position drives the click effect, and also the finger hint when
        // curPlayChapterIndex is 1. It is then returned for the collider placement.
        position = Success_Anim.GetBoneTransform(boneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(position);
        if (PlayerData.curPlayChapterIndex == 1)
        {
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(position);
        }
        return position;
    }

    /// <summary>
    /// 释放对象
    /// </summary>
    void OnDestroy()
    {
        // Calls the parameterless Destroy when this component is destroyed.
        Destroy();
    }
}
