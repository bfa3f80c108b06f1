/*
 * Couples a bone animation to a SelectSoundMgr round: each result picks a clip, and the trigger
 * tag at the end of the win or fail clip returns to "comom" and re-arms the round.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter56_game_2 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectSoundMgr selectSoundMgr;
	// Use this for initialization
	void Start () {
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		Cur_Anim.Play("comom");	
	}
	// 师生对话
	void handleAnimDel(UserTriggerEvent evt) 
	{
		Debug.Log(evt.tag);
		if(evt.tag == "FailedEnd")
		{
			Cur_Anim.Stop();
			Cur_Anim.Play("comom");
			selectSoundMgr.EnableWords();	//重新添加碰撞器
		}else if(evt.tag == "WinEnd")
		{
			Cur_Anim.Stop();
			Cur_Anim.Play("comom");
			selectSoundMgr.ReplayGame();	//重头来整段词汇 + 碰撞器
		}	
	}
	//游戏回调
	float HandleGameCallBack(GameResultType type)
	{
		Debug.Log("HandleGameCallBack()::" + type);
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Play("dacuo");
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Play("win");
		}
		else if(type == GameResultType.GameOver)
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		// Every result type returns 0, including any type not matched above.
		return 0;
	}
}
