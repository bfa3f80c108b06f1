/*
 * Sequences a training-ground scene on animation state 0. The animation stays hidden until
 * InheritStart plays clip 0 frozen and opens the first dialog. Each trigger pauses the animation,
 * opens a narration, a single-speaker dialog or a two-person dialog, and sets curId.
 * HandleMusicPlayCallback uses curId to resume the animation, or at 6 to arm a clickable wood
 * collider with a hint. The click plays a card and a dialog, CollectDone resumes the animation,
 * and MoveEnd loads the chapterGame2_5 level directly.
 */
using UnityEngine;
using SmoothMoves;

public class YanWuChang : CollectionAnimManager 
{	
	public BoneAnimation Cur_Anim;
	
	private bool muTouCanClick = false;
	
	private int curId = -1;
	
	private void Awake()
	{
		// Hidden so it cannot play before the base class calls InheritStart.
		Cur_Anim.gameObject.SetActive(false);
	}
	
	public override void InheritStart ()
	{
		Cur_Anim.gameObject.SetActive(true);
		Cur_Anim.Play(0);
		// Calling Play and then setting speed 0 holds the first frame until dialog c02-22 ends
		// (curId 1).
		Cur_Anim.mAnimationStates[0].speed = 0.0f;
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		
		ui.showDialog("c02-22",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
		
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		
		curId = 1;
	}
	
	private void HandleMusicPlayCallback()
	{
		if(curId == 1)
		{
			curId = -1;
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 2)
		{
			curId = -1;
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 3)
		{
			curId = -1;
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 4)
		{
			curId = -1;
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 5)
		{
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 6)
		{
			muTouCanClick = true;
			CreateCollider(2.3f,0.3f,2f,2f);
			
			muTouCanClick = true;
			ShowFinger("MuTouFinger");
			// The animation is already paused by ShowWood and stays paused until CollectDone runs
			// after the click.
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			curId = -1;
		}
	}
	
	public override void InheritOnMouseDown ()
	{
		if(muTouCanClick)
		{
			PlayCard("shiZi","shiZD","Word_Hui_Image_1");
			muTouCanClick = false;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-26",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			// curId -1 makes this dialog's end do nothing; resuming comes from CollectDone.
			curId = -1;
		}
	}
	
	public override void CollectDone ()
	{
		Cur_Anim.mAnimationStates[0].speed = 1.0f;
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		if(evt.tag == "wk2sx")
		{
			UITwoPersonSpeak ui = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UITwoPersonSpeak");
			// Sets up the two speakers before the ordered lines play; each DialogOrder pairs a
			// dialog key with a flag.
			ui.InitData("cp02_29","cp02_28",new Vector3(0.8f,0.8f,0),new Vector3(-1,1,0));
			System.Collections.Generic.List<DialogOrder> dialogueOrder = new System.Collections.Generic.List<DialogOrder>();
			dialogueOrder.Add(new DialogOrder("c02-23",false));
			dialogueOrder.Add(new DialogOrder("c02-24",true));
			ui.PlayDialogueOrder(dialogueOrder);
			ui.DialogOverCallBack = HandleMusicPlayCallback;
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			curId = 2;
		}else if(evt.tag == "shiDiSpeak")
		{
			UISinglePersonSpeak  ui = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UISinglePersonSpeak");
			// Returning here leaves the animation running and curId unchanged.
			if(ui == null)
			{
				return;
			}
			ui.Speak("ShiDi","c02-27",HandleMusicPlayCallback);
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			curId = 3;
		}else if(evt.tag == "wk2ShiFuSpeak")
		{
			UITwoPersonSpeak ui = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UITwoPersonSpeak");
			// Differs from the wk2sx setup in the second name and the sign of the last vector's x.
			ui.InitData("cp02_29","cp02_25",new Vector3(0.8f,0.8f,0),new Vector3(1,1,0));
			System.Collections.Generic.List<DialogOrder> dialogueOrder = new System.Collections.Generic.List<DialogOrder>();
			dialogueOrder.Add(new DialogOrder("c02-28",false));
			dialogueOrder.Add(new DialogOrder("c02-29",false));
			dialogueOrder.Add(new DialogOrder("c02-30",true));
			dialogueOrder.Add(new DialogOrder("c02-31",false));
			ui.PlayDialogueOrder(dialogueOrder);
			// The four lines end in one callback, where curId 4 resumes the animation.
			ui.DialogOverCallBack = HandleMusicPlayCallback;
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			curId = 4;
		}else if(evt.tag == "ShowWood")
		{
			ShowCanClickEffect("MuTouFinger");
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-25",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 6;
		}else if(evt.tag == "MoveEnd")
		{
			Cur_Anim.Stop();
			// Loads a named level rather than calling LoadMainLineNextScene.
			Application.LoadLevel("chapterGame2_5");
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
