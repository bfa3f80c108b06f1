/*
 * Links a bone animation to the sound-selection game. Game results reported by selectSoundMgr
 * start clip 1 for a failure or clip 0 for a success, or load the next scene on game over. The
 * end-of-clip trigger tags then re-enable words or replay the game and switch to clip 2.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter2_game_2 : MonoBehaviour 
{
	public BoneAnimation		Cur_Anim;
	
	public SelectSoundMgr		selectSoundMgr;
	
	// Use this for initialization
	void Start () 
	{
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		Debug.Log(evt.tag) ;
		// These tags are fired by the failure and success clips when they finish.
		if(evt.tag == "FailedEnd")
		{
			selectSoundMgr.EnableWords();
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
		}else if(evt.tag == "WinEnd")
		{
			selectSoundMgr.ReplayGame();
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
		}
	}
	
	private float HandleGameCallBack(GameResultType type)
	{
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play(1);
		}
		else if (type == GameResultType.Success)
		{
			Debug.Log("-----------GameResultType.Success--------------");
			Cur_Anim.Play(0);
		}
		else if (type == GameResultType.GameOver)
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
		}
		// The callback returns 0 for every result type.
		return 0.0f;
	}
}
