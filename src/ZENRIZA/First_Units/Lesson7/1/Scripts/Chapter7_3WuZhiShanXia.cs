/*
 * Runs the third scene in two phases. First, Cur_Ani's tags pause it for narration lines c07-11 to
 * c07-13 and the JinZi click card. At "MoveEnd", Cur_Ani1 replaces it, and its HanZi tags pause it
 * and restart the SelectHanZiMgr round. Each result shows WuKongHappy or WuKongUnhappy, whose end
 * tags hide that clip and resume Cur_Ani1. Awake hides all four animations and hooks the game
 * callback before anything plays.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter7_3WuZhiShanXia : CollectionAnimManager {
	public BoneAnimation Cur_Ani;
	public BoneAnimation Cur_Ani1;
	public BoneAnimation WuKongHappy,WuKongUnhappy;
	public SelectHanZiMgr hanzimgr;
	private bool canClickJinZi;
	void Awake(){
		Cur_Ani.gameObject.SetActive (false);
		Cur_Ani1.gameObject.SetActive (false);
		WuKongHappy.gameObject.SetActive (false);
		WuKongUnhappy.gameObject.SetActive (false);
		hanzimgr.InitData (GameCallBack);
	}
	public override void InheritStart () {
		Cur_Ani.gameObject.SetActive(true);
		UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
		Cur_Ani.RegisterUserTriggerDelegate(handleAnimDel);
	}
	//插播一段解释
	public override void InheritOnMouseDown(){
		if (canClickJinZi) {
			PlayCard ("shiZi", "shiZD", "Word_Hui_Image_1");
			canClickJinZi = false;
		}
	}
	public override void CollectDone(){
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void handleAnimDel(UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		if (evt.tag=="PangBai1"){
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			ui1.showDialog("c07-11",false);
			ui1.MusicAsideCallBack = HandleMusicPlayCallback;
			// Setting flag to 1 arms the PangBai method's sequence; the "PangBai2" and "PangBai3"
			// tags show c07-12 and c07-13 directly without reading flag.
			flag = 1;
		}else if (evt.tag == "ShowJinZi") {
			CreateCollider(-0.9f, 1.21f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickJinZi = true;
		}else if(evt.tag == "PangBai2"){
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			ui1.showDialog("c07-12",false);
			ui1.MusicAsideCallBack = HandleMusicPlayCallback;
		} else if (evt.tag == "PangBai3") {
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			ui1.showDialog("c07-13",false);
			ui1.MusicAsideCallBack = HandleMusicPlayCallback;
		}else if (evt.tag == "MoveEnd") {
			// Switches phases: Cur_Ani1 replaces Cur_Ani and gets its own handler, because the
			// writing game is driven by Cur_Ani1's HanZi tags.
			Cur_Ani1.gameObject.SetActive(true);
			Cur_Ani.gameObject.SetActive(false);
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			Cur_Ani1.RegisterUserTriggerDelegate(handleAnimDel_0);
		}
	}
	void ShowFinger(string boneName){
		Debug.Log(boneName);
		Vector3 pos = Cur_Ani.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(pos);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
	}
	/// <summary>
	/// Holds 0 at start, 1 after the "PangBai1" tag, and is then advanced to 2 and 3 by PangBai.
	/// </summary>
	int flag = 0;
	void PangBai () {
		// Trace: with flag at 1 it shows c07-12 and sets 2; a second call shows c07-13 and sets 3;
		// a third call resumes Cur_Ani at once. At flag 0 it pauses and shows nothing, leaving
		// Cur_Ani stopped.
		Cur_Ani.mAnimationStates [0].speed = 0f;
		if (flag == 1) {
			Debug.Log(flag + "---------------------------");
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			ui1.showDialog("c07-12",false);
			ui1.MusicAsideCallBack = HandleMusicPlayCallback;
			flag = 2;
		} else if (flag == 2) {
			UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
			ui1.showDialog("c07-13",false);
			ui1.MusicAsideCallBack = HandleMusicPlayCallback;
			flag = 3;
		} else if (flag == 3) {
			Cur_Ani.mAnimationStates[0].speed = 1f;
		}
	}
	void HandleMusicPlayCallback () {
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void NextScence () {
		Debug.Log("++++++++++++++++++++++++++++++++++++++++");
	}
	void handleAnimDel_0(UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		// Each HanZi tag pauses Cur_Ani1 and starts a new round; the WuKong end handlers or a
		// GameOver result set it running again.
		if (evt.tag=="HanZi1"){
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi2") {
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi3") {
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi4") {
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi5") {
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi6") {
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "GameOver"){
			NextScence();
		}
	}
	//当小朋友在游戏界面的时候，发生的回调
	float GameCallBack(GameResultType type){
		// Success and Failed pause Cur_Ani1, show WuKongHappy or WuKongUnhappy and return 2;
		// GameOver resumes Cur_Ani1 and returns 0, as does any other type.
		if(type == GameResultType.Success){
			//回答正确
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			WuKongHappy.gameObject.SetActive(true);
			WuKongHappy.RegisterUserTriggerDelegate( handleAnimDel_1 );
			return 2.0f;
		}else if(type == GameResultType.Failed){
			//回答错误
			Debug.LogError("答错了");
			Cur_Ani1.mAnimationStates[0].speed = 0f;
			WuKongUnhappy.gameObject.SetActive(true);
			WuKongUnhappy.RegisterUserTriggerDelegate( handleAnimDel_2 );
			return 2.0f;
		}else if(type == GameResultType.GameOver){
			//游戏中止
			Cur_Ani1.mAnimationStates[0].speed = 1f;
			return 0;
		}
		return 0;
	}
	void handleAnimDel_1(UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		// The happy clip ends at "End" and the unhappy one at "End_1"; each tag must match its own
		// clip's trigger.
		if (evt.tag == "End") {
			
			WuKongHappy.gameObject.SetActive(false);
			Cur_Ani1.mAnimationStates[0].speed = 1f;
		}
	}
	void handleAnimDel_2(UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		if (evt.tag == "End_1") {

			WuKongUnhappy.gameObject.SetActive(false);
			Cur_Ani1.mAnimationStates[0].speed = 1f;
		}
	}
}
