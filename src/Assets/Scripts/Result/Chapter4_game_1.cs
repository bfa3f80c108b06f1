/*
 * Drives a sound selection game with a bone animation addressed by clip index. Clip 2 plays at
 * start and after every trigger event, clip 1 on a miss and clip 0 on a correct answer. FailedEnd
 * re-enables the words and WinEnd replays the game; GameOver stops playback and loads the next
 * main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter4_game_1 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectSoundMgr selectSoundMgr;
	// Use this for initialization
	void Start () {
		Cur_Anim.RegisterUserTriggerDelegate (handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		Cur_Anim.Play (2);
	}

	void handleAnimDel(UserTriggerEvent evt){
		// Every trigger tag, recognised or not, returns playback to clip 2 before the tag is
		// checked.
		Cur_Anim.Play(2);
		Debug.LogError (evt.tag);
		if (evt.tag == "FailedEnd") {

			Cur_Anim.Play (2);
			selectSoundMgr.EnableWords ();

		} else if (evt.tag == "WinEnd") {

			Cur_Anim.Play (2);
			selectSoundMgr.ReplayGame ();
		}
	}
		

	float HandleGameCallBack(GameResultType type){
		Debug.Log(type+"");

		if (type == GameResultType.Failed) {

			Cur_Anim.Play (1);
			//做出反馈的声音和动画
		} else if (type == GameResultType.Success) {

			Cur_Anim.Play (0);
			//做出反馈的声音和动画

		}
		else if(type == GameResultType.GameOver){
            //游戏完成
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
		}



		return 0;
	}
}
