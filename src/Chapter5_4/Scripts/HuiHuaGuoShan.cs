/*
 * Drives a bone animation that halts at the MouShenXian and YuDi trigger tags and shows one line
 * of single-speaker dialogue for each (c05-13 and c05-14). It resumes when the speech ends,
 * through MouShenXianSpeakEnd, which both branches share.
 */
using UnityEngine;
using SmoothMoves;

public class HuiHuaGuoShan : CollectionAnimManager {
	
	public BoneAnimation Cur_Anim;

	public override void InheritStart()
	{
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
	{
		// Every trigger first sets the speed to 1, so tags other than the two below leave the clip
		// running.
		Cur_Anim.mAnimationStates [0].speed = 1f;
		Debug.Log(evt.tag);
		if (evt.tag=="MouShenXian")
		{
			Cur_Anim.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter5/UISinglePersonSpeak");
			ui.Speak("MouShenXian" , "c05-13" , MouShenXianSpeakEnd);
		}
        else if (evt.tag == "YuDi")
        {
			Cur_Anim.mAnimationStates[0].speed = 0f;
			UISinglePersonSpeak ui = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter5/UISinglePersonSpeak");
			ui.Speak("YuDi" , "c05-14" , MouShenXianSpeakEnd);
        }

	}
	
	private void MouShenXianSpeakEnd()
	{
		Cur_Anim.mAnimationStates[0].speed = 1f;
	}
}
