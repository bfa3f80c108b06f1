/*
 * Runs a voice-selection round on one bone animation. Clip 2 rests, clip 1 plays after a wrong
 * answer and clip 0 after a right one. When a result clip ends, handleAnimDel re-enables the words
 * or restarts the round and goes back to clip 2.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter16_game_2 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectSoundMgr selectSoundMgr;

	void Start()
	{
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		Cur_Anim.Play (2);
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		
		if(evt.tag == "FailedEnd")
		{
			Cur_Anim.Stop ();
			selectSoundMgr.EnableWords ();

			Cur_Anim.Play (2);
		}
		else if(evt.tag == "WinEnd")
		{
			Cur_Anim.Stop ();
			selectSoundMgr.ReplayGame ();
			Cur_Anim.Play (2);

		}



	}
	
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play (1);
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Play (0);
		}
		else if(type == GameResultType.GameOver)
		{
			// The clip is stopped before the next scene loads.
			Cur_Anim.Stop ();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0f;
	}
}//end of class
