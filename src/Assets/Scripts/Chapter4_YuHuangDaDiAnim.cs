using System;
using SmoothMoves;
using UnityEngine;

public class Chapter4_YuHuangDaDiAnim : CollectionAnimManager
{
    public override void InheritStart()
    {
        UISence uisence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        uisence.showDialog("c04-01", false);
        uisence.MusicAsideCallBack = new HandleCallBackEventMethod(this.HandleMusicPlayCallback);
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Cur_Anim.mAnimationStates[0].speed = 0f;
    }

    public override void CollectDone()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
        if (this.canClickYuZi)
        {
            this.PlayCard("shiZi", "shiZD", "Word_Hui_Image_1");
            this.canClickYuZi = false;
        }
    }

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "ShowYuZi")
        {
            base.CreateCollider(-0.3f, 0f, 2f, 2f);
            this.ShowFinger("YuHuangDaDiFinger");
            this.Cur_Anim.mAnimationStates[0].speed = 0f;
            this.canClickYuZi = true;
        }
        if (evt.tag == "MoveEnd" && this.callBack != null)
        {
            this.callBack();
        }
    }

    public void ShowFinger(string boneName)
    {
        Debug.Log(boneName);
        Vector3 position = this.Cur_Anim.GetBoneTransform(boneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(position);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(position);
    }

    public BoneAnimation Cur_Anim;

    public AnimationFinished callBack;

    private bool canClickYuZi;
}
