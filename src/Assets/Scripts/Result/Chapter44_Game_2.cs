/*
 * Bridges a sound selection game and its bone animation, logging every trigger tag and result
 * type. Failed plays dacuo, Success plays win, and GameOver stops the animation and loads the next
 * main-line scene. FailedEnd and WinEnd each stop playback and restart comom. FailedEnd then
 * re-enables the words, and WinEnd calls ReplayGame for another round.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter44_Game_2 : MonoBehaviour {
    //游戏三的动画
	public BoneAnimation Cur_Anim;
    //背景音乐以及反馈
	public SelectSoundMgr selectSoundMgr;
	// Use this for initialization
	void Start () {
        //监听游戏动画的使用的回调
		Cur_Anim.RegisterUserTriggerDelegate (handleAnimDel);
        //将自己指定给selectSoundMgr中进行统一管理
		selectSoundMgr.callBack = HandleGameCallBack;
        //1动画开始
		Cur_Anim.Play ("comom");
	}

	void handleAnimDel(UserTriggerEvent evt){
		Debug.Log (evt.tag);
		if (evt.tag == "FailedEnd") {

			Cur_Anim.Stop ();
			Cur_Anim.Play ("comom");
			selectSoundMgr.EnableWords ();

		} else if (evt.tag == "WinEnd") {

			Cur_Anim.Stop ();
			Cur_Anim.Play ("comom");
			selectSoundMgr.ReplayGame ();
		}
	}
    //当游戏那边检测到游戏胜利与否,然后进入这里，改变动画效果
	float HandleGameCallBack(GameResultType type){
		Debug.Log ("HandleGameCallBack()::"+type);
		if (type == GameResultType.Failed) {

			Cur_Anim.Play ("dacuo");
			//做出反馈的声音和动画
		} else if (type == GameResultType.Success) {

			Cur_Anim.Play ("win");
			//做出反馈的声音和动画

		}
		else if(type == GameResultType.GameOver){
            //这是这一部分游戏都完成了，然后，跳转到游戏都完成页面
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
		}

		return 0;
	}
}
