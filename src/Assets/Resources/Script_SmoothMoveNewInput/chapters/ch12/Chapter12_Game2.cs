/*
 * Runs a voice-selection round on one bone animation. It rests on "Common" and plays "False" or
 * "Win" on each result. When that clip's end trigger fires, handleAnimDel restores "Common" and
 * either restarts the round or re-enables the words.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 自主配音,没输入计分
/// </summary>
public class Chapter12_Game2 : MonoBehaviour {
	public BoneAnimation AnimChapter12Game2;
	public SelectSoundMgr selectSoundMgr;
	void Awake()
	{
		// Registered in Awake, so the handler is in place before Start connects the sound
		// manager's callback.
		AnimChapter12Game2.RegisterUserTriggerDelegate(handleAnimDel);
	}

	void Start()
	{
		selectSoundMgr.callBack = HandleGameCallBack;
		AnimChapter12Game2.Play ("Common");
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "MoveEnd_Success")
		{
			AnimChapter12Game2.Play ("Common");
			selectSoundMgr.ReplayGame();
		}
		else if(evt.tag == "MoveEnd_Fail")
		{
			AnimChapter12Game2.Play ("Common");
			selectSoundMgr.EnableWords();
		}
	}
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			AnimChapter12Game2.Play ("False");
		}
		else if(type == GameResultType.Success)
		{
			AnimChapter12Game2.Play ("Win");
		}
		else if(type == GameResultType.GameOver)
		{
			// The clip is stopped before the next scene loads.
			AnimChapter12Game2.Stop ();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0f;
	}
}
