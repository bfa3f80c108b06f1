/*
 * Runs a character-selection round in which only a correct answer plays an animation. That clip's
 * "animEnd" trigger restarts the round, and a wrong answer makes the choices clickable again at
 * once.
 */
using UnityEngine;
using SmoothMoves;

/// <summary>
///汉字积木，选字
/// </summary>
public class Chapter13_Game1 : MonoBehaviour {
	public BoneAnimation AnimChapter13_3;
	public SelectHanZiMgr hanziMgr;
	bool isFlag=true;
	
	void Awake()
	{
		AnimChapter13_3.RegisterUserTriggerDelegate(handleAnimDel);
		hanziMgr.InitData(GameCallBack);
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "animEnd"){
			hanziMgr.ReplayGame();
		}
	}
	
	
	private float GameCallBack(GameResultType type) {
		if(type == GameResultType.Success)
		{
			AnimChapter13_3.Stop();
			AnimChapter13_3.Play ("Chapter13_Game1");
			return 2f;
		}
		else if(type == GameResultType.Failed)
		{
			// A failure plays no clip, so nothing would fire an end trigger; the colliders are
			// re-enabled here directly.
			hanziMgr.showBoxCollider(true);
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
