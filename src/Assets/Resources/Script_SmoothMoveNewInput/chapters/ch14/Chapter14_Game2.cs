/*
 * Runs a description-guessing round with idle, win and fail bone animations, exactly one of which
 * is active. The sound manager reports each result to HandleGameCallBack, which activates and
 * plays the win or fail object. That clip's end trigger reaches handleAnimDel, which stops it,
 * restores idle, and then restarts the round after a win or re-enables the words after a loss.
 * GameOver loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 猜描述
/// </summary>
public class Chapter14_Game2 : MonoBehaviour {
	
	public BoneAnimation AnimIdle;
	public BoneAnimation AnimWin;
	public BoneAnimation AnimFail;
	public SelectSoundMgr selectSoundMgr;
	
	void Awake()
	{
		// Idle shares the handler too, but only the "animSuccessEnd" and "animFailEnd" tags cause
		// any change.
		AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
		AnimWin.RegisterUserTriggerDelegate(handleAnimDel);
		AnimFail.RegisterUserTriggerDelegate(handleAnimDel);
		AnimIdle.gameObject.SetActive (true);
		AnimWin.gameObject.SetActive (false);
		AnimFail.gameObject.SetActive (false);
	}
	
	void Start()
	{
	selectSoundMgr.callBack = HandleGameCallBack;
		AnimIdle.Play (0);
	}


	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animSuccessEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			// Stopping the finished win clip before hiding it leaves it ready for the next
			// Play(0).
			AnimWin.Stop ();
			AnimIdle.Play (0);
			selectSoundMgr.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimFail.Stop ();
			AnimIdle.Play (0);
			selectSoundMgr.EnableWords();
		}
	}
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (true);
			AnimFail.Play (0);
		}
		else if(type == GameResultType.Success)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimWin.gameObject.SetActive (true);
			AnimFail.gameObject.SetActive (false);
			AnimWin.Play (0);
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		// Every result hands 0 back to the manager.
		return 0f;
	}
}
