/*
 * Plays an opening narrated scene. Start shows the first dialog and registers the trigger handler,
 * and the dialog's end sets animation state 0 to speed 1. Triggers pause the animation for a
 * four-line two-person dialog, pause it at Stop, or load the next main-line scene at MoveEnd.
 */
using UnityEngine;
using SmoothMoves;

public class ShuiLianDongNei : MonoBehaviour 
{
	public BoneAnimation Cur_Anim;
	// Use this for initialization
	void Start () 
	{
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		
		ui.showDialog("c02-01",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
		
		Cur_Anim.RegisterUserTriggerDelegate(SLDNAnimDel);
	}
	
	private void HandleMusicPlayCallback()
	{
		Cur_Anim.mAnimationStates[0].speed = 1.0f;
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	private void SLDNAnimDel(UserTriggerEvent evt)
	{
		if(evt.tag == "StartSpeak")
		{
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
			Debug.Log("开始对话");
			UITwoPersonSpeak ui = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter2/UITwoPersonSpeak");
			System.Collections.Generic.List<string> dialogueOrder = new System.Collections.Generic.List<string>();
			dialogueOrder.Add("c02-02");
			dialogueOrder.Add("c02-03");
			dialogueOrder.Add("c02-04");
			dialogueOrder.Add("c02-05");
			ui.PlayDialogue(dialogueOrder);
			// When the four lines finish, the animation resumes at speed 1.
			ui.DialogOverCallBack = MonekySpeakToFatMonkeyDel;
		}
		else if(evt.tag == "Stop")
		{
			// Pauses without opening a dialog; this class resumes the animation only from its two
			// dialog callbacks.
			Cur_Anim.mAnimationStates[0].speed = 0.0f;
		}else if(evt.tag == "MoveEnd")
		{
			Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
		}
	}
	
	private void MonekySpeakToFatMonkeyDel()
	{
		Cur_Anim.mAnimationStates[0].speed = 1.0f;
	}
}
