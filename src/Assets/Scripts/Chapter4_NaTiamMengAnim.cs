using System;
using SmoothMoves;
using UnityEngine;

public class Chapter4_NaTiamMengAnim : CollectionAnimManager
{
    public override void InheritStart()
    {
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Cur_Anim.mAnimationStates[0].speed = 0f;
        UISence uisence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        uisence.showDialog("c04-01", false);
        uisence.MusicAsideCallBack = new HandleCallBackEventMethod(this.HandleMusicPlayCallback);
    }

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd" && this.callBack != null)
        {
            this.callBack();
        }
    }

    public BoneAnimation Cur_Anim;

    public AnimationFinished callBack;
}
