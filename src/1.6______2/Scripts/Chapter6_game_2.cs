/*
 * Runs a SelectHanZiMgr round with clips chosen by index: 1 after a wrong answer, 0 after a right
 * one, and 2 while waiting; each end tag returns to clip 2 and re-arms the round.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter6_game_2 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectHanZiMgr selectSoundMgr;
	// Use this for initialization
	void Start () 
	{
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.InitData(HandleGameCallBack);
		Cur_Anim.Play(2);					//复原情景剧
	}
	//师生对话
	void handleAnimDel(UserTriggerEvent evt) {
		Debug.Log("tag -> " + evt.tag);
		// These tags use underscores ("Win_End", "Failed_End"), unlike the other scenes, and must
		// match this animation's triggers exactly.
		if(evt.tag == "Win_End"){
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
			selectSoundMgr.ReplayGame();
		}else if(evt.tag == "Failed_End"){
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
			selectSoundMgr.showBoxCollider(true);
		}
	}
	//游戏回调
	float HandleGameCallBack(GameResultType type){
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play(1);
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Play(0);
		}
		else if(type == GameResultType.GameOver)
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0;
	}
}
