/*
 * Runs the second scene in the same pause-and-resume pattern: Cur_Ani's tags pause state 0 for one
 * narration line, three speeches and a click prompt. HandleMusicPlayCallback or CollectDone sets
 * it back to speed 1, and "MoveEnd" loads "Chapter7_3". InheritStart only activates Cur_Ani and
 * registers the handler; it does not call Play.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter7_2WuZhiShan : CollectionAnimManager {
	public BoneAnimation Cur_Ani;
	private bool canClickZiZi;
	public override void InheritStart () {
		Cur_Ani.gameObject.SetActive(true);
		UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
		Cur_Ani.RegisterUserTriggerDelegate(handleAnimDel);
	}
	//插播一段解释
	public override void InheritOnMouseDown(){
		// Only the "ShowZiZi" tag sets the flag, so a click before it, or a second click after it,
		// plays no card.
		if (canClickZiZi) {
			PlayCard ("shiZi", "shiZD", "Word_Hui_Image_1");
			canClickZiZi = false;
		}
	}
	public override void CollectDone(){
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void ShowFinger(string boneName){
		Debug.Log(boneName);
		Vector3 pos = Cur_Ani.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(pos);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
	}
	void HandleMusicPlayCallback () {
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void handleAnimDel(UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		if (evt.tag=="WuKongSpeak"){
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui1 = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UISinglePersonSpeak");
			// Each speech passes HandleMusicPlayCallback so the UI can resume Cur_Ani; lines
			// c07-06 to c07-10 follow the order of the tags.
			ui1.Speak("Monkey","c07-06",HandleMusicPlayCallback);
		} else if (evt.tag == "ShowZiZi") {
			// Uses the same collider position and arguments as the first prompt in
			// Chapter7QiTianDaShegn.
			CreateCollider(-0.9f, 1.21f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickZiZi = true;
		}else if(evt.tag == "PangBai"){
		Cur_Ani.mAnimationStates[0].speed = 0f;
		UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
		ui1.showDialog("c07-07",false);
		// Unlike the speech UIs, UISence takes its resume callback through the MusicAsideCallBack
		// field, assigned after showDialog.
		ui1.MusicAsideCallBack = HandleMusicPlayCallback;
		} else if (evt.tag == "WuKongSpeak2") {
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui1 = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UISinglePersonSpeak");
			ui1.Speak ("Monkey", "c07-08", HandleMusicPlayCallback);
		} else if (evt.tag == "RuLaiSpeak") {
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui1 = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UISinglePersonSpeak");
			ui1.Speak ("RuLai", "c07-09", HandleMusicPlayCallback);
		} else if (evt.tag == "WuKongSpeak3") {
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui1 = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UISinglePersonSpeak");
			ui1.Speak ("Monkey", "c07-10", HandleMusicPlayCallback);
		} else if (evt.tag == "MoveEnd") {
			NextScence();
		}
	}
	void NextScence () {
		Debug.Log("================================================================");
		Application.LoadLevel("Chapter7_3");
	}
}
