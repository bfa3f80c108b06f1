/*
 * Pairs a hanzi selection game with the AnimIdle bone animation. GameCallBack plays dadui or dacuo
 * and returns 2 seconds, or requests the next main-line scene on GameOver. When the reaction clip
 * fires WinEnd, comom restarts and the game replays; after FailedEnd the object is reactivated,
 * comom restarts and box colliders come back.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter46_Game_1 : MonoBehaviour {
	
	public BoneAnimation AnimIdle;
	public SelectHanZiMgr hanzimanger;
	
	void Awake()
	{
		// Registering here in Awake means trigger events from the comom clip started in Start
		// already reach the handler.
		AnimIdle.RegisterUserTriggerDelegate (handleAnimDel);
	}
	// Use this for initialization
	void Start () {
		hanzimanger.InitData (GameCallBack);
		
		AnimIdle.gameObject.SetActive (true);
		AnimIdle.Play ("comom");
	}
	
	void handleAnimDel(UserTriggerEvent evt){
		if (evt.tag == "WinEnd") {
			AnimIdle.Play("comom");
			hanzimanger.ReplayGame();
		}
		else if (evt.tag == "FailedEnd") {
			AnimIdle.gameObject.SetActive(true);
			AnimIdle.Play("comom");
			hanzimanger.showBoxCollider(true);
		}
	}
	
	
	float GameCallBack(GameResultType type){
		if (type == GameResultType.Success) {
			AnimIdle.Play("dadui");
			return 2.0f;
		}else if(type == GameResultType.Failed){
			AnimIdle.Play("dacuo");
			return 2.0f;
		}else if(type == GameResultType.GameOver)
		{//游戏结束了，过渡到游戏结束界面
			SceneManager.Instance.LoadMainLineNextScene();
			return 0;
		}
		return 0;
	}
}
