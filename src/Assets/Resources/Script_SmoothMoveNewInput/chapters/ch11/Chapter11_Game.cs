/*
 * Runs a character-selection round by switching among three bone animations (idle, win and fail)
 * so that only one is visible at a time. The manager reports each answer to GameCallBack, which
 * shows the win or fail clip. When that clip fires its end trigger, handleAnimDel brings back idle
 * and either restarts the round after a win or turns the colliders back on after a loss.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
///汉字积木，选字，含有2次失败判断
/// </summary>
public class Chapter11_Game : MonoBehaviour {
	public BoneAnimation AnimFail;
	public BoneAnimation AnimIdle;
	public BoneAnimation AnimWin;
	public SelectHanZiMgr hanzimanger;
	
	void Awake()
	{
		// Only the two result clips are hooked, so only their end triggers move the game on.
		AnimFail.RegisterUserTriggerDelegate(handleAnimDel);
		AnimWin.RegisterUserTriggerDelegate(handleAnimDel);
	}
	
	void Start () {
		hanzimanger.InitData(GameCallBack);
		AnimIdle.gameObject.SetActive (true);
		AnimWin.gameObject.SetActive (false);
		AnimFail.gameObject.SetActive (false);
		AnimIdle.Play (0);
	}

	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animSuccessEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimIdle.Play ();
			hanzimanger.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimIdle.Play ();
			hanzimanger.showBoxCollider(true);
		}
	}

	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimWin.gameObject.SetActive (true);
			AnimWin.Play (0);
			// Both answer outcomes hand 2 back to the manager, while GameOver and any other value
			// hand back 0.
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.Play (0);
			return 2f;
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
			return 0f;
		}
		return 0f;
	}

}
