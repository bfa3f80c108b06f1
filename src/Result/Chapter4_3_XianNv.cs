/*
 * Plays a cutscene that pauses for a dialogue. The WuKongSpeakToHorse tag opens a two-person talk
 * UI with four dialog keys and sets animation state 0 to speed 0, and the dialogue's end callback
 * restores speed 1. The MoveEnd tag stops the animation and loads the next main-line scene. Mouse
 * clicks and the music callback do nothing here.
 */
using UnityEngine;
using System.Collections.Generic;
using SmoothMoves;
public class Chapter4_3_XianNv : CollectionAnimManager {
	public BoneAnimation Cur_Anim;

	public override void InheritStart ()
	{
		Cur_Anim.RegisterUserTriggerDelegate (handleAnimDel);
		Cur_Anim.mAnimationStates[0].speed = 1;
		Cur_Anim.Play (0);
	}

	void HandleMusicPlayCallback () {
	}

	public override void InheritOnMouseDown () {
	}

	void handleAnimDel(UserTriggerEvent evt){
		Debug.Log (evt.tag);
		if (evt.tag == "WuKongSpeakToHorse") {
			UITwoPersonSpeak uiTalking = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter4/UIMonekySpeakToHorse");
			List<string> dialogList = new List<string>();
			dialogList.Add("c04-02");
			dialogList.Add("c04-03");
			dialogList.Add("c04-04");
			dialogList.Add("c04-05");
			uiTalking.PlayDialogue(dialogList);
			uiTalking.DialogOverCallBack = MonekySpeakToFatMonkeyDel;
			Cur_Anim.mAnimationStates[0].speed = 0;
		}else if(evt.tag == "MoveEnd"){
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
			Debug.Log("游戏完成");
		}
	}

	void MonekySpeakToFatMonkeyDel(){
		Cur_Anim.mAnimationStates [0].speed = 1;
	}
}
