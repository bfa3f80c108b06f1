/*
 * Runs a voice-selection round on one bone animation: clip 0 plays on a right answer, clip 1 on a
 * wrong one, and clip 2 in between. When a result clip ends, handleAnimDel re-enables the words
 * after a failure or restarts the round after a success, then returns to clip 2.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 配音，全部正确。无等级区分
/// </summary>
public class Chapter11_Game_2 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectSoundMgr selectSoundMgr;
	void Start()
	{
		Cur_Anim.Play(2);
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
	}

	void handleAnimDel (UserTriggerEvent evt) {
		Debug.Log(evt.tag);
		if(evt.tag == "MoveEnd_Fail")
		{
			selectSoundMgr.EnableWords();
			Cur_Anim.Play(2);
		}
		else if(evt.tag == "MoveEnd_Success")
		{
			selectSoundMgr.ReplayGame();
			Cur_Anim.Play(2);
		}
	}
	
	private float HandleGameCallBack(GameResultType type) {
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play(1);
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Play(0);
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		// Every result hands 0 back to the manager.
		return 0f;
	}
}
