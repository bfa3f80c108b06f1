/*
 * Plays "win" or "dacuo" on the single AnimIdle animation for each SelectHanZiMgr result; the
 * clip's end tag returns to "comom" and restarts the round or restores the colliders.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter56_game_1 : MonoBehaviour {
	public BoneAnimation AnimIdle;
	public SelectHanZiMgr hanzimanger;
	void Awake(){
		// Registered in Awake so the handler is in place before Start plays the first clip.
		AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
	}
	// Use this for initialization
	void Start () {
		hanzimanger.InitData(GameCallBack);
		AnimIdle.gameObject.SetActive(true);
		AnimIdle.Play("comom");
	}
	// 师生对话
	void handleAnimDel(UserTriggerEvent evt) {
		if(evt.tag == "WinEnd"){
			AnimIdle.Play("comom");
			hanzimanger.ReplayGame();
		}else if(evt.tag == "FailedEnd"){
			AnimIdle.gameObject.SetActive(true);
			AnimIdle.Play("comom");
			hanzimanger.showBoxCollider(true);
		}	
	}
	//游戏回调
	float GameCallBack(GameResultType type){
		if(type == GameResultType.Success){
			//回答正确
			AnimIdle.Play("win");
			// Success and Failed return 2; GameOver and any other type return 0.
			return 2;
		}else if(type == GameResultType.Failed){
			//回答错误
		
			AnimIdle.Play("dacuo");
			return 2;
		}else if(type == GameResultType.GameOver){
			//游戏中止
			
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0;
	}
}
