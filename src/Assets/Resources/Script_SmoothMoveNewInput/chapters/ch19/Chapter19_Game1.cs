/*
 * Runs a character-selection round on one bone animation. It starts on "GAME1_Comon" and plays
 * "Game1_Win" or "Game1_Fail" per answer, and the end trigger of each either restarts the round or
 * re-enables the colliders.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
/// 扩句
/// </summary>
public class Chapter19_Game1 : MonoBehaviour {
	public BoneAnimation Anim;
	public SelectHanZiMgr hanziMgr;
	
	void Awake()
	{
		Anim.RegisterUserTriggerDelegate(handleAnimDel);
		hanziMgr.InitData(GameCallBack);
	}
	
	void Start () {
		Anim.Play ("GAME1_Comon");
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		Debug.Log ("evt.tag" + evt.tag);
		if(evt.tag == "animSuccessEnd")
		{
			Anim.Play (0);
			hanziMgr.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			// The failure path calls Rewind(0), where the success path plays clip 0, before
			// turning the colliders back on.
			Anim.Rewind(0);
			hanziMgr.showBoxCollider(true);
		}
	}
	
	
	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			Anim.Play ("Game1_Win");
			// Both answer outcomes hand 2 back to the manager.
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			Anim.Play ("Game1_Fail");
			return 2f;
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
			return 0f;
		}
		return 0f;
	}
}
