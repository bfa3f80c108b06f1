/*
 * Drives a scene where one bone animation starts paused and pauses again at tagged trigger events
 * so the player can tap a card. InheritStart shows a dialog and registers two callbacks: narration
 * finishing resumes playback, and trigger events open a click window with a collider and a finger
 * hint at a named bone. Each tap plays the matching card, and CollectDone resumes the animation.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter4_2_ZhongShuiGuo : CollectionAnimManager {
	public BoneAnimation Cur_Anim;
	public AnimationFinished callBack;
    //动画结束后的回调（函数指针）
	bool canClickTianZi;
	bool canClickShuZi;
	bool canClickShengZi;
	public override void InheritStart () {
        UISence rUISence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        rUISence.showDialog("c04-01", false);
        rUISence.MusicAsideCallBack = HandleMusicPlayCallback;
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		// Speed 0 holds the first state paused until the narration callback sets it back to 1.
		Cur_Anim.mAnimationStates[0].speed = 0;
	}
	public override void CollectDone ()
	{
		Cur_Anim.mAnimationStates[0].speed = 1;
	}
	public override void InheritOnMouseDown ()
	{
		// Only the first open flag, in this order, is consumed per tap; clearing it makes repeat
		// taps do nothing.
		if (canClickTianZi) {
			PlayCard ("tianZi", "tianZD", "Word_Hui_Image_1");
			canClickTianZi = false;
		}else if(canClickShengZi){
			PlayCard ("shengZi", "shengZD", "Word_Hui_Image_1");
			canClickShengZi = false;
		}else if(canClickShuZi){
			PlayCard ("shuZi", "shuZD", "Word_Hui_Image_1");
			canClickShuZi = false;
		}
	}

    //当音频播放完成以后的回调,恢复动画播放
	void HandleMusicPlayCallback()
	{
		Cur_Anim.mAnimationStates[0].speed = 1;
	}

	void handleAnimDel(UserTriggerEvent evt){
		if(evt.tag == "ShouTianZi"){
			canClickTianZi = true;
			CreateCollider(0,-1.5f,2,2);
			ShowFinger("TianZiFinger");
			// Pausing holds this frame until CollectDone or the narration callback restores speed
			// 1.
			Cur_Anim.mAnimationStates[0].speed = 0;
		}else if(evt.tag == "ShouShengZi"){
		    canClickShengZi = true;
			CreateCollider(-3.5f,1f,2,2);
			ShowFinger("ShengZiFinger");
			Cur_Anim.mAnimationStates[0].speed = 0;
		}else if(evt.tag == "ShouShuZi"){
		    canClickShuZi = true;
			CreateCollider(0,2,2,2);
			ShowFinger("ShuZiFinger");
			Cur_Anim.mAnimationStates[0].speed = 0;
		}else if(evt.tag == "MoveEnd")
        {
			// callBack is a public field that may be unassigned, hence the null check.
			if (callBack != null) {
				callBack ();
			}
		}
	}
	public void ShowFinger(string boneName){
		Debug.Log(boneName);
        //获得某一个骨骼关节所在的位置
		Vector3 pos = Cur_Anim.GetBoneTransform (boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(pos);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
	}
}
