/*
 * Runs a character-selection round on one bone animation. It rests on "Common" and plays "WIN" or
 * "False" on each answer. When that clip ends, handleAnimDel returns to "Common" and either
 * restarts the round or re-enables the colliders.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
///汉字积木，选字，含有2次失败判断
/// </summary>
public class Chapter12_Game1 : MonoBehaviour {
	public BoneAnimation AnimChapter12_3;
	public SelectHanZiMgr hanziMgr;
	
	void Awake()
	{
		AnimChapter12_3.Play ("Common");
		AnimChapter12_3.RegisterUserTriggerDelegate(handleAnimDel);
		// The manager object is activated here in Awake, before Start gives it the callback
		// through InitData.
		hanziMgr.gameObject.SetActive (true);
	}
	
	void Start () {
		hanziMgr.InitData(GameCallBack);
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "MoveEnd_Success")
		{
			AnimChapter12_3.Play ("Common");
			hanziMgr.ReplayGame();
		}
		else if(evt.tag == "MoveEnd_Failed")
		{
			AnimChapter12_3.Play ("Common");
			hanziMgr.showBoxCollider(true);
		}
	}
	
	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			Debug.Log("答对了");
			AnimChapter12_3.Play ("WIN");
			// Sets animation state 1 to speed 1 right after starting the win clip; the failure
			// branch does the same for state 2, and GameOver sets state 1.
			AnimChapter12_3.mAnimationStates[1].speed =1;
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			Debug.LogError("答错了");
			AnimChapter12_3.Play("False");
			AnimChapter12_3.mAnimationStates[2].speed =1;
			return 2f;
		}
		else if(type == GameResultType.GameOver)
		{
			AnimChapter12_3.mAnimationStates[1].speed =1;
			SceneManager.Instance.LoadMainLineNextScene(false);
			return 0f;
		}
		return 0f;
	}

}
