/*
 * Runs a voice-selection round on one bone animation. It rests on "Common", and each result plays
 * "Failed" or "Win" with the matching animation state set to speed 1. When the result clip's end
 * trigger arrives, handleAnimDel re-enables the words or restarts the round.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter17_Game_2 : MonoBehaviour {
	public BoneAnimation Cur_Anim;

	public SelectSoundMgr selectSoundMgr;
	void Start()
	{
		Cur_Anim.Play (2);

		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		Debug.Log (evt.tag);
		// Every trigger is logged and stops the current clip before its tag is checked, including
		// tags that match neither branch.
		Cur_Anim.Stop ();
		if(evt.tag == "MoveEnd_Failed")
		{

			selectSoundMgr.EnableWords ();
			Cur_Anim.Play ("Common");
			// After returning to "Common", state 2 is set to speed 1 on both paths.
			Cur_Anim.mAnimationStates[2].speed =1;
		}
		else if(evt.tag == "MoveEnd_Success")
		{

			selectSoundMgr.ReplayGame ();
			Cur_Anim.Play ("Common");
			Cur_Anim.mAnimationStates[2].speed =1;
		}
	}
	
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play ("Failed");
			Cur_Anim.mAnimationStates[0].speed =1;
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Play ("Win");
			Cur_Anim.mAnimationStates[1].speed =1;
		}
		else if(type == GameResultType.GameOver)
		{
			Cur_Anim.Stop ();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0f;
	}
}//end of class
