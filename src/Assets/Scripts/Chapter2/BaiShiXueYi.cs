/*
 * Runs a select-the-character game over a bone animation: InheritStart reveals the hidden
 * animation and SelectHanZiMgr, plays clip 2 as the idle loop and hands the manager GameCallback.
 * A result plays clip 0 for success or clip 1 for failure, and game over loads the next main-line
 * scene. The clips' end triggers then return to clip 2, and after a win they also restart the
 * game.
 */
using UnityEngine;
using SmoothMoves;

public class BaiShiXueYi :CollectionAnimManager {

	public BoneAnimation Cur_Anim;
	public SelectHanZiMgr selectHanZiMgr;
	private bool muTouCanClick = false;
	
	void Awake()
	{
		// Both stay hidden until the base class calls InheritStart.
		Cur_Anim.gameObject.SetActive(false);
		selectHanZiMgr.gameObject.SetActive(false);
	}
	public override void InheritStart ()
	{
		Cur_Anim.gameObject.SetActive(true);
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		Cur_Anim.Play(2);
		
		selectHanZiMgr.gameObject.SetActive(true);
		selectHanZiMgr.InitData(GameCallback);
	}
	
	private void handleAnimDel(UserTriggerEvent evt) 
	{
		if(evt.tag == "WinEnd")
		{
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
			selectHanZiMgr.ReplayGame();
		}
		else if(evt.tag == "FailedEnd")
		{
			Cur_Anim.Stop();
			Cur_Anim.Play(2);
		}
		else if(evt.tag == "CommonEnd")
		{
			Cur_Anim.Stop();
			// CommonEnd leaves the animation stopped and only turns the manager's collider back
			// on.
			selectHanZiMgr.showBoxCollider(true);
		}
	}
	
	private float GameCallback(GameResultType type)
	{
		if(type == GameResultType.Failed)
		{
			Cur_Anim.Stop();
			Cur_Anim.Play(1);
		}
		else if(type == GameResultType.Success)
		{
			Cur_Anim.Stop();
			Cur_Anim.Play(0);
		}else if (type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene();
		}
		// Returns 0 whatever the result.
		return 0;
	}
	
	public override void InheritOnMouseDown ()
	{
		if(muTouCanClick)
		{
			PlayCard("shiZi","shiZD","Word_Hui_Image_1");
			muTouCanClick = false;
		}
	}
	public void ShowFinger(string boneName)
	{
		Debug.Log(boneName);
		Vector3 posi	= Cur_Anim.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowFinger(posi);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowCanClickEffect(posi);
	}
}
