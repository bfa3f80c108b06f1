/*
 * Runs a voice-selection round on one bone animation that rests on "Common" and plays "Failed" or
 * "Win" for each result. When that clip ends, handleAnimDel returns to "Common" and either
 * restarts the round or re-enables the words.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 扒狐子2
/// </summary>
public class Chapter15_Game2 : MonoBehaviour {
	public BoneAnimation Anim;

	public SelectSoundMgr selectSoundMgr;
	void Awake()
	{
		Anim.RegisterUserTriggerDelegate(handleAnimDel);
	}
	
	void Start()
	{
		selectSoundMgr.callBack = HandleGameCallBack;
	
		Anim.Play ("Common");
	}
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animSuccessEnd")
		{
			Anim.Play ("Common");
			selectSoundMgr.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			Anim.Play ("Common");

			selectSoundMgr.EnableWords();
		}
	}
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			Anim.Play ("Failed");
		}
		else if(type == GameResultType.Success)
		{
			Anim.Play ("Win");
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		// Every result hands 0 back to the manager.
		return 0f;
	}
}
