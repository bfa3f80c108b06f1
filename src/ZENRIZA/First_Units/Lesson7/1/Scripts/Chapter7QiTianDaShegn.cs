/*
 * Runs a scene in which the main bone animation pauses at tagged trigger events for dialogue,
 * tappable word cards and a hanzi-selection game, then loads the next level. The main animation's
 * first state is frozen by setting its speed to 0 and resumed by setting it to 1. Dialogue
 * callbacks, CollectDone and fun do the resuming. At "YuDiSpeakEnd" a second animation starts, and
 * its triggers hand control to hanzimgr. Its result callback resumes that animation on success or
 * shows a third animation on failure. Each click flag is armed by one trigger and cleared by the
 * click that uses it.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter7QiTianDaShegn : CollectionAnimManager {
	public BoneAnimation Cur_Ani;
	public BoneAnimation Cui_Ani2;
	public BoneAnimation cur_Ani3;
	public GameObject QiPao;
	public SelectHanZiMgr hanzimgr;
	private bool canClickQiZi,canClickShengZi,canClickRuZi,canClickLaiZi;
	void Awake(){
		Cur_Ani.gameObject.SetActive (false);
		Cui_Ani2.gameObject.SetActive (false);
		cur_Ani3.gameObject.SetActive (false);
		// All three animations start hidden, and the game callback is wired here so it exists
		// before any ReplayGame call from the second animation's triggers.
		hanzimgr.InitData (GameCallBack);
	}
	// Use this for initialization
	public override void InheritStart () {
		Cur_Ani.gameObject.SetActive(true);
		Cur_Ani.Play (0);
		UISence ui1 = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
		Cur_Ani.RegisterUserTriggerDelegate (handleAnimDel);
	}
	//插播一段解释
	public override void InheritOnMouseDown(){
		// A click serves only the first set flag, checked in the order qi, sheng, ru, lai. Each
		// Show trigger pauses the animation, so normally only one flag is set.
		if (canClickQiZi) {
			PlayCard ("qiZi", "qiZD", "Word_Hui_Image_1");
			canClickQiZi = false;
		} else if (canClickShengZi) {
			PlayCard ("shengZi", "shengZD", "Word_Hui_Image_1");
			canClickShengZi = false;
		} else if (canClickRuZi) {
			PlayCard ("ruZi", "ruZD", "Word_Hui_Image_1");
			canClickRuZi = false;
		} else if (canClickLaiZi) {
			PlayCard ("laiZi", "laiZD", "Word_Hui_Image_1");
			canClickLaiZi = false;
		}
	}
	public override void CollectDone(){
		// Resumes the main animation after a card is collected, undoing the pause made in the Show
		// trigger branches.
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	//师生对话
	void handleAnimDel(UserTriggerEvent evt) {
		// Every trigger, including an unmatched tag, freezes the main animation. It moves again
		// only when some callback sets the speed back to 1.
		Cur_Ani.mAnimationStates[0].speed = 0f;
		Debug.Log(evt.tag);
		if (evt.tag=="YuDiSpeak"){
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui1 = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UISinglePersonSpeak");
			ui1.Speak ("YuDi", "c07-01", HandleMusicPlayCallback);
		} else if (evt.tag == "YuDiSpeakEnd") {
			Cur_Ani.mAnimationStates[0].speed = 0f;
			Cui_Ani2.gameObject.SetActive (true);
			Cui_Ani2.Play (0);
			Cui_Ani2.mAnimationStates[0].speed = 1f;
			Cui_Ani2.RegisterUserTriggerDelegate (handleAnimDel1);
		}else if(evt.tag == "ShowQiZi"){
			// The qi and sheng cards share this collider position, and the ru and lai cards share
			// another.
			CreateCollider(-0.9f, 1.21f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickQiZi = true;
		} else if(evt.tag == "ShowShengZi"){
			CreateCollider(-0.9f, 1.21f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickShengZi = true;
		} else if(evt.tag == "ShowRuZi"){
			CreateCollider(3.13f, 1.56f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickRuZi = true;
		} else if(evt.tag == "ShowLaiZi"){
			CreateCollider(3.13f, 1.56f , 2, 2);
			ShowFinger("ShowFinger");
			Cur_Ani.mAnimationStates[0].speed = 0f;
			canClickLaiZi = true;
		}else if (evt.tag=="RuLaiSpeak"){
			Cur_Ani.mAnimationStates[0].speed = 0f;
			UITwoPersonSpeak ui2 = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter7/UITwoPersonSpeak");
			System.Collections.Generic.List<string> mList = new System.Collections.Generic.List<string>();
			mList.Add ("c07-02");
			mList.Add ("c07-03");
			mList.Add ("c07-04");
			mList.Add ("c07-05");
			// The four lines play in order, and the callback set next resumes the main animation
			// when the dialogue ends.
			ui2.PlayDialogue (mList);
			ui2.DialogOverCallBack = HandleMusicPlayCallback;
		} else if (evt.tag == "MoveEnd") {
			// The main animation stays frozen while the next level loads.
			NextSence();
		}
	}
	void handleAnimDel1(UserTriggerEvent evt) {
		Debug.Log("------------------- " + evt.tag);
		// Each of the six HanZi tags pauses the second animation and restarts the selection game.
		// GameCallBack sets the speed back to 1 on success or game over.
		if (evt.tag=="HanZi1"){
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi2") {
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi3") {
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi4") {
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi5") {
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "HanZi6") {
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			hanzimgr.ReplayGame();
		} else if (evt.tag == "End") {
			// Stops state 1 and replays state 0 at normal speed.
			Cui_Ani2.mAnimationStates[1].speed = 0f;
			Cui_Ani2.Play (0);
			Cui_Ani2.mAnimationStates[0].speed = 1f;
		} else if (evt.tag == "GameOver"){
			// Hides the second animation and the bubble, then resumes the main animation.
			fun();
		}
	}
	void HandleMusicPlayCallback () {
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void ShowFinger(string boneName){
		Debug.Log(boneName);
		Vector3 pos = Cur_Ani.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(pos);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
	}
	void NextSence () {
		Application.LoadLevel ("Chapter7_2");
		Debug.Log("----------------------------------------------");
	}
	//当小朋友在游戏界面的时候，发生的回调
	float GameCallBack(GameResultType type){
		bool isbianzou = false;
		if(type == GameResultType.Success){
			//回答正确
			Debug.LogError("答对了");
			Cui_Ani2.mAnimationStates[0].speed = 1f;
			return 2.0f;
		}else if(type == GameResultType.Failed){
			//回答错误
			Debug.LogError("答错了");
			cur_Ani3.gameObject.SetActive (true);
			Cui_Ani2.mAnimationStates[0].speed = 0f;
			cur_Ani3.RegisterUserTriggerDelegate(handleAnimDel2);
			return 2.0f;
		}else if(type == GameResultType.GameOver){
			Cui_Ani2.mAnimationStates[0].speed = 1f;
			return 0;
		}
		return 0;
	}
	void fun(){
		Cui_Ani2.gameObject.SetActive(false);
		QiPao.SetActive (false);
		Cur_Ani.mAnimationStates[0].speed = 1f;
	}
	void handleAnimDel2(UserTriggerEvent evt){
		if (evt.tag == "End") {
			// Hides the failure animation when its End tag fires. The second animation remains
			// paused until a later Success.
			cur_Ani3.gameObject.SetActive (false);
		}
	}
}
