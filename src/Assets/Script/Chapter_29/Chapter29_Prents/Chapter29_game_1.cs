/*
 * Runs a SelectHanZiMgr round over one bone animation. The manager reports each answer through
 * GameCallBack, which plays the right or wrong clip. The clip's WinEnd or FailedEnd trigger then
 * returns to the idle clip and either restarts the round or turns the colliders back on. GameOver
 * loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter29_game_1 : MonoBehaviour 
{
	public BoneAnimation AnimIdle;			//动画
	public SelectHanZiMgr hanzimanger;

	void Awake()
	{
		// Awake runs before Start, so the handler is registered before Start plays the first clip.
		AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
	}

	void Start()
	{
		hanzimanger.InitData(GameCallBack);
		AnimIdle.gameObject.SetActive(true);
		AnimIdle.Play("comom");
	}

	private void handleAnimDel( UserTriggerEvent evt)
	{

		Debug.Log("===========================");
		Debug.Log(evt.tag);
		if (evt.tag == "WinEnd") 
		{
			Debug.Log("----------------------");
			AnimIdle.Play("comom");
			hanzimanger.ReplayGame();
		} 
		else if (evt.tag == "FailedEnd") 
		{
			AnimIdle.gameObject.SetActive(true);
			AnimIdle.Play("comom");
			hanzimanger.showBoxCollider(true);
		}		
	}

	float GameCallBack(GameResultType type)
	{
		if (type == GameResultType.Success)
		{
			AnimIdle.Play("dadui");
			// Returns 2 for a right or wrong answer and 0 for game over or any other result; the
			// value goes back to the manager that called it.
			return 2;
		}
		if (type == GameResultType.Failed)
		{
			AnimIdle.Play("dacuo");
			return 2;
		}
		if (type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene();
			return 0;
		}
		return 0;

	}
}
