/*
 * Runs a character-selection round with separate idle, win and fail bone animations, keeping one
 * active at a time. GameCallBack shows the win or fail clip for each answer. The clip's end
 * trigger reaches handleAnimDel, which brings back idle and then either restarts the round or
 * turns the colliders back on. GameOver loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
///汉字积木，选字
/// </summary>
public class Chapter14_Game1 : MonoBehaviour {

	public BoneAnimation AnimIdle;
	public BoneAnimation AnimWin;
	public BoneAnimation AnimFail;
	public SelectHanZiMgr hanziMgr;
	bool isFlag=true;
	
	void Awake()
	{
		AnimWin.RegisterUserTriggerDelegate(handleAnimDel);
		AnimFail.RegisterUserTriggerDelegate(handleAnimDel);
		
		// The handlers are registered just before InitData, so they are hooked however soon the
		// manager reports a result.
		hanziMgr.InitData(GameCallBack);
	}
	
	void Start () {
		AnimIdle.gameObject.SetActive (true);
		AnimWin.gameObject.SetActive (false);
		AnimFail.gameObject.SetActive (false);
		AnimIdle.Play (0);
	}

	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animSuccessEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimIdle.Play ();
			hanziMgr.ReplayGame();
		}
		else if(evt.tag == "animFailEnd")
		{
			AnimIdle.gameObject.SetActive (true);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (false);
			AnimIdle.Play ();
			hanziMgr.showBoxCollider(true);
		}
	}
	
	
	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimWin.gameObject.SetActive (true);
			AnimFail.gameObject.SetActive (false);
			AnimWin.Play ();
			// Win and fail each hand 2 back to the manager; GameOver and other values hand back 0.
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			AnimIdle.gameObject.SetActive (false);
			AnimWin.gameObject.SetActive (false);
			AnimFail.gameObject.SetActive (true);
			AnimFail.Play ();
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
