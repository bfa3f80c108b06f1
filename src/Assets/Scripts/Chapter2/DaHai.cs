/*
 * Moves a narrated sea scene forward by freezing and resuming animation state 0 around dialogs and
 * three click-to-collect characters. Animation triggers pause the animation, open a dialog and set
 * curId. When that dialog ends, HandleMusicPlayCallback reads curId and either resumes the
 * animation or arms one click flag with a collider and a hint. InheritOnMouseDown plays the armed
 * card and its follow-up dialog and clears curId so that dialog's end does nothing, and
 * CollectDone resumes the animation. HangHaiEnd loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;
public class DaHai : CollectionAnimManager 
{
	public BoneAnimation Cur_Anim;
	
	private int curId = -1;
	
	private bool fengCanClick = false;
	private bool suanDianCanClick = false;
	private bool xiaYuCanClick = false;
	
	public override void InheritStart ()
	{
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		
		ui.showDialog("c02-06",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
		
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		
		// Frozen until the opening dialog (curId 1) ends.
		Cur_Anim.mAnimationStates[0].speed = 0.0f;
		curId = 1;
	}
	
	private void HandleMusicPlayCallback()
	{
		if(curId == 1)//开始动画
		{
			curId = -1;
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}else if(curId == 2)//风字
		{
			fengCanClick = true;
			CreateCollider(0f,2f,2f,2f);
			ShowFinger("FengFinger");
			// Cleared so any later dialog callback falls through every branch.
			curId = -1;
		}
		else if(curId == 3)//算点
		{
			suanDianCanClick = true;
			CreateCollider(0f,2f,2f,2f);
			
			ShowFinger("DianFinger");
			curId = -1;
		}
		else if(curId == 6)
		{
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}
		else if(curId == 4)
		{
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			xiaYuCanClick = true;
			CreateCollider(0f,2f,2f,2f);
			ShowFinger("YuFinger");
		}
		else if(curId == 7)
		{
			Cur_Anim.mAnimationStates[0].speed = 1.0f;
		}
	}
	
	
	public override void InheritOnMouseDown()
	{
		// Checked in the order feng, dian, yu; the first armed flag is played and cleared.
		if(fengCanClick)
		{
			PlayCard("fengZi","fengZD","Word_Hui_Image_1");
			fengCanClick = false;
			
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			ui.showDialog("c02-08",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			// curId -1 makes this dialog's end do nothing; the animation resumes through
			// CollectDone instead.
			curId = -1;
		}else if(suanDianCanClick)
		{
			PlayCard("dianZi","dianZD","Word_Hui_Image_1");
			suanDianCanClick = false;
			
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			ui.showDialog("c02-10",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = -1;
		}else if(xiaYuCanClick)
		{
			PlayCard("yuZi","yuZD","Word_Hui_Image_1");
			xiaYuCanClick = false;
			
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			ui.showDialog("c02-12",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = -1;
		}
	}
	
	public override void CollectDone ()
	{
		Cur_Anim.mAnimationStates[0].speed = 1.0f;
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		// Trace: FengStart pauses and opens dialog c02-07 with curId 2; its end arms fengCanClick;
		// the click plays fengZi and dialog c02-08; collecting resumes the animation.
		if(evt.tag == "FengStart")
		{
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			ShowCanClickEffect("FengFinger");
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-07",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 2;
		}
		else if(evt.tag == "DianStart")
		{
			ShowCanClickEffect("DianFinger");
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-09",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 3;
		}
		else if(evt.tag == "YuStart")
		{
			ShowCanClickEffect("YuFinger");
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-11",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			curId = 4;
		}
		else if(evt.tag == "KanJian")
		{
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			
			ui.showDialog("c02-13",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
			// KanJian pauses for dialog c02-13; curId 6 resumes the animation when it ends.
			curId = 6;
		}else if(evt.tag == "WuKongSpeak")
		{
			UISinglePersonSpeak ui = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UISinglePersonSpeak");
			
			// The single-person speaker takes HandleMusicPlayCallback directly, and curId 7 then
			// resumes the animation.
			ui.Speak("Monkey","c02-14",HandleMusicPlayCallback);
			curId = 7;
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
		}else if(evt.tag == "HangHaiEnd")
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
		}
	}
	
	/// <summary>
	/// Looks up the bone's world position on each call, so the hint follows the bone's current
	/// pose.
	/// </summary>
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
