/*
 * Shows one of three bone animations at a time for a SelectSoundMgr game: idle while playing, win
 * on success and fail on failure, with game over loading the next main-line scene. All three share
 * handleAnimDel, whose end triggers switch back to idle. After a win it then replays the game, and
 * after a failure it re-enables the words.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter19_Game2 : MonoBehaviour 
{
	public BoneAnimation		AnimIdle;
	public BoneAnimation		AnimWin;
	public BoneAnimation		AnimFail;
	public SelectSoundMgr		selectSoundMgr;
	
	private void Awake()
	{
		// Every animation registers the same handler, so an end trigger is handled whichever
		// animation raised it.
		AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
		AnimWin.RegisterUserTriggerDelegate(handleAnimDel);
		AnimFail.RegisterUserTriggerDelegate(handleAnimDel);
		
		AnimIdle.gameObject.SetActive(true);
		AnimWin.gameObject.SetActive(false);
		AnimFail.gameObject.SetActive(false);
	}
	
	void Start () 
	{
		selectSoundMgr.callBack = HandleGameCallBack;
		AnimIdle.Play(0);
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		if(evt.tag == "animSuccessEnd")
		{
			AnimIdle.gameObject.SetActive(true);
			AnimWin.gameObject.SetActive(false);
			AnimFail.gameObject.SetActive(false);
			
			AnimWin.Stop();
			AnimIdle.Play(0);
			
			selectSoundMgr.ReplayGame();
		}else if(evt.tag == "animFailEnd")
		{
			AnimIdle.gameObject.SetActive(true);
			AnimWin.gameObject.SetActive(false);
			AnimFail.gameObject.SetActive(false);
			
			AnimFail.Stop();
			AnimIdle.Play(0);
			
			selectSoundMgr.EnableWords();
		}
	}
	
	private float HandleGameCallBack(GameResultType type)
	{
		if(type == GameResultType.Failed)
		{
			AnimIdle.gameObject.SetActive(false);
			AnimWin.gameObject.SetActive(false);
			AnimFail.gameObject.SetActive(true);
			
			AnimFail.Play(0);
		}
		else if (type == GameResultType.Success)
		{
			AnimIdle.gameObject.SetActive(false);
			AnimWin.gameObject.SetActive(true);
			AnimFail.gameObject.SetActive(false);
			
			AnimWin.Play(0);
		}
		else if (type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene();
		}
		// Returns 0 for every result.
		return 0.0f;
	}
}
