/*
 * Runs a SelectSoundMgr round with clips chosen by index: 1 after a wrong answer, 0 after a right
 * one, and 2 while waiting; GameOver stops the animation and loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter6_game_1 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	public SelectSoundMgr selectSoundMgr;
	// Use this for initialization
	void Start () 
	{
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		selectSoundMgr.callBack = HandleGameCallBack;
		Cur_Anim.Play(2);					//饮料瓶 数瓷片
	}
	//师生对话
	void handleAnimDel(UserTriggerEvent evt) {
		Debug.Log(evt.tag);	
		// Stop runs for every tag before matching, so "CommonlFireEnd" and any unknown tag leave
		// the animation stopped with nothing replayed.
		Cur_Anim.Stop();
		if(evt.tag == "WinEnd")
		{	
			Cur_Anim.Play(2);
			selectSoundMgr.ReplayGame();
		}
		else if(evt.tag == "FailedEnd")
		{
			Cur_Anim.Play(2);
			selectSoundMgr.EnableWords();			//		重新显示错误的单词
		}
		else if(evt.tag == "CommonlFireEnd"){
		}
	}
	//游戏回调
	float HandleGameCallBack(GameResultType type)
	{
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
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0;
	}
}
