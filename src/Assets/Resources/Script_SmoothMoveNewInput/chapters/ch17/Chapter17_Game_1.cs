/*
 * Runs a character-selection round on one bone animation that rests on "Common" and plays "Win" or
 * "Failed" per answer. Their end triggers restart the round or re-enable the colliders. A separate
 * "MoveEnd" trigger ends the game by freezing state 3 and loading the next scene. CollectDone
 * overrides the CollectionAnimManager hook to set state 1 back to speed 1.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter17_Game_1 : CollectionAnimManager {
	public BoneAnimation Cur_Anim;

	public SelectHanZiMgr hanzimanger;
	bool flag = false;

	public AnimationFinished callBack;
	private int dialogID = -1;

	void Awake()
	{
		Cur_Anim.gameObject.SetActive (true);
		Cur_Anim.Play ("Common");
	}
	
	void Start()
	{
		hanzimanger.InitData(GameCallBack);
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
	}

	override public void CollectDone()
	{
		// This override's only effect is to set the speed of state 1 to 1.
		Cur_Anim.mAnimationStates[1].speed =1;
	}

	void handleAnimDel (UserTriggerEvent evt) {
		
		if(evt.tag == "MoveEnd_Success")
		{
			Cur_Anim.Play ("Common");
			hanzimanger.ReplayGame();
		}
		if(evt.tag == "MoveEnd_Failed")
		{
			Cur_Anim.Play ("Common");
			hanzimanger.showBoxCollider(true);
		}
		else if (evt.tag == "MoveEnd") {
			// "MoveEnd" freezes state 3, restarts the manager and loads the next scene with true,
			// while GameOver passes false.
			Cur_Anim.mAnimationStates[3].speed =0;

			hanzimanger.ReplayGame();
				
			SceneManager.Instance.LoadMainLineNextScene(true);
		}
		
	}
	
	private float GameCallBack(GameResultType type) {

		if(type == GameResultType.Success)
		{
			Cur_Anim.Play("Win");
			Cur_Anim.mAnimationStates[1].speed =1;
			Debug.Log("答对了");
			// Win and fail hand 2 back to the manager, and GameOver hands back 0.
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			Debug.LogError("答错了");
			Cur_Anim.Play("Failed");
			return 2f;
		}
		else if(type == GameResultType.GameOver)
		{
			Cur_Anim.mAnimationStates[1].speed =1;
			SceneManager.Instance.LoadMainLineNextScene(false);
			return 0f;
		}
		return 0f;
	}
}//end of class
