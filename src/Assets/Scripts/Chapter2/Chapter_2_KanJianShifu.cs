/*
 * Moves a narrated scene forward by pausing and resuming animation state 0 (speed 0 or 1) while
 * dialogs play. curId records which step the next dialog-finished callback belongs to:
 * InheritStart sets it to 1, animation triggers set it to 2 or 4 when they open a dialog, and
 * HandleMusicPlayCallback acts on it. At the XueZi trigger the player must click a collider, which
 * plays a card, and CollectDone resumes the animation. The four-line dialog at MoveEnd ends by
 * loading the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter_2_KanJianShifu : CollectionAnimManager 
{
	public BoneAnimation Cur_Anim;
	
	private int curId = -1;
	
	private bool xueZiCanClick = false;
	public override void InheritStart ()
	{
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		
		ui.showDialog("c02-06",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
		
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		
		// The animation waits frozen through two dialogs: curId 1 chains to a second one, whose
		// end (curId 3) resumes it.
		Cur_Anim.mAnimationStates[0].speed = 0.0f;
		curId = 1;
	}
	
	private void HandleMusicPlayCallback()
	{
		if(curId == 1)
		{
			curId = -1;
			
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			ui.showDialog("c02-15",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 3;
		}
		else if(curId == 2)//在执行播放对话播放完成
		{
			Debug.Log("对话完成");
			SceneManager.Instance.LoadMainLineNextScene();
		}
		else if(curId == 3)
		{
			Cur_Anim.mAnimationStates[0].speed = 1f;
		}
		else if(curId == 4)
		{
			ShowFinger("XueZiFinger");
			// Shows a hint at the XueZi bone, adds the click collider and arms InheritOnMouseDown.
			CreateCollider(2.8f,2f,2f,2f);
			xueZiCanClick = true;
		}
	}
	
	
	public override void InheritOnMouseDown()
	{
		if(xueZiCanClick)
		{
			PlayCard("yuZi","yuZD","Word_Hui_Image_1");
			// Cleared so a second click plays no further card.
			xueZiCanClick = false;
		}
	}
	
	public override void CollectDone ()
	{
		Cur_Anim.mAnimationStates[0].speed = 1.0f;
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		if(evt.tag == "MoveEnd")
		{
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UITwoPersonSpeak ui = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UITwoPersonWKAndShiFuSpeak");
			
			System.Collections.Generic.List<string> dialogueOrder = new System.Collections.Generic.List<string>();
			dialogueOrder.Add("c02-18");
			dialogueOrder.Add("c02-19");
			dialogueOrder.Add("c02-20");
			dialogueOrder.Add("c02-21");
			
			ui.PlayDialogue(dialogueOrder);
			// The dialog UI calls back here when all four lines finish, and curId 2 routes that
			// call to the scene load.
			ui.DialogOverCallBack = HandleMusicPlayCallback;
			curId = 2;
		}
		else if(evt.tag == "XueZi")
		{
			ShowCanClickEffect("XueZiFinger");
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-17",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 4;
		}
	}
	public void ShowFinger(string boneName)
	{
		Debug.Log(boneName);
		Vector3 posi	= Cur_Anim.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowFinger(posi);
	}
	public void ShowCanClickEffect(string boneName)
	{
		Vector3 posi	= Cur_Anim.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowCanClickEffect(posi);
	}
}
