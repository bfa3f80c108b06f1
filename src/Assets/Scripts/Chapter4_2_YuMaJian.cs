using System;
using SmoothMoves;
using UnityEngine;

public class Chapter4_2_YuMaJian : CollectionAnimManager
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

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
        if (this.canClickHorse)
        {
            this.PlayCard("shiZi", "shiZD", "Word_Hui_Image_1");
            this.canClickHorse = false;
        }
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "ShowHorse")
        {
            base.CreateCollider(0f, -1f, 2f, 2f);
            this.ShowFinger("HorseFinger");
            this.Cur_Anim.mAnimationStates[0].speed = 0f;
            this.canClickHorse = true;
            return;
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

    public bool canClickHorse;
}
