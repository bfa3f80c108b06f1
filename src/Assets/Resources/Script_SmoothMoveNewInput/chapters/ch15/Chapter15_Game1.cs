/*
 * Runs a character-selection round on one bone animation. It rests on "bahuzi common", plays
 * "bahuzi daudi" on a right answer or "bahuzi dacuo" on a wrong one, and returns to rest when that
 * clip's end trigger fires.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
///扒狐子
/// </summary>
public class Chapter15_Game1 : MonoBehaviour {
	public BoneAnimation Anim;
	public SelectHanZiMgr hanziMgr;
	bool isFlag=true;


	void Awake()
	{
		Anim.RegisterUserTriggerDelegate(handleAnimDel);
		
		hanziMgr.InitData(GameCallBack);
	}
	
	void Start () {
		Anim.Play ("bahuzi common");
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animSuccessEnd")
		{
			Anim.Play ("bahuzi common");
			// After a win the round restarts; after a loss only the colliders are turned back on.
			hanziMgr.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			Anim.Play ("bahuzi common");
			hanziMgr.showBoxCollider(true);
		}
	}
	
	
	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			Anim.Play ("bahuzi daudi");
			// Both answer outcomes hand 2 back to the manager.
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			Anim.Play ("bahuzi dacuo");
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
