/*
 * Connects a SelectSoundMgr game to one bone animation. HandleGameCallBack plays the wrong or
 * right clip for each answer. That clip's end trigger returns to the idle clip, then re-enables
 * the word choices after a wrong answer or restarts the round after a right one. GameOver stops
 * the animation and loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter29_game_2 : MonoBehaviour 
{
	public BoneAnimation Cur_Anim;			//动画	
	public SelectSoundMgr selectSoundMgr;	//选择音效


	void Start()
	{		
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		Cur_Anim.Play("comom");
	}

	#region 动画触发

	void handleAnimDel(UserTriggerEvent evt)
	{
		Debug.Log(evt.tag);	
		if (evt.tag == "False_End") 
		{
			Cur_Anim.Stop();
			Cur_Anim.Play("comom");
			selectSoundMgr.EnableWords();
		}	
		else if (evt.tag == "Win_End") 
		{
			Cur_Anim.Stop();
			Cur_Anim.Play("comom");
			selectSoundMgr.ReplayGame();
		}
	}
	#endregion

	float HandleGameCallBack(GameResultType type)
	{		
		if (type == GameResultType.Failed)
			Cur_Anim.Play("dacuo");
		else if (type == GameResultType.Success)
			Cur_Anim.Play("dadui");
		else if (type == GameResultType.GameOver) 
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();		
		}
		// Returns 0 for every result.
		return 0;
	}
}
