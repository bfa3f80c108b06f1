/*
 * Runs a door scene. The animation starts paused while narration c05-01 plays and resumes when its
 * audio ends. ShowHuiZi pauses it, adds a collider, points at the ShowFinger bone and allows one
 * click that plays a card; CollectDone then resumes it. WuKongIdear pauses for narration c05-02,
 * and MoveEnd stops the animation and loads level Chapter5_2.
 */
using UnityEngine;
using SmoothMoves;

public class YaoChiMenKou_Ani : CollectionAnimManager {

	public BoneAnimation Cur_Animation;

	/// <summary>
	/// Set by the ShowHuiZi trigger and cleared by the first click, so PlayCard runs at most once
	/// per reveal.
	/// </summary>
	private bool canClickHuiZi = false;

	public override void InheritStart()
	{
		Cur_Animation.RegisterUserTriggerDelegate(handleAnimDel);
		Cur_Animation.mAnimationStates[0].speed = 0f;
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		ui.showDialog("c05-01",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
	}
	
	public override void InheritOnMouseDown()
	{
		if (canClickHuiZi)
		{
			PlayCard("shiZi","shiZD","Word_Hui_Image_1");
			canClickHuiZi= false;
		}
	}
	//对话框的音频播放完毕的回调
	private void HandleMusicPlayCallback()
	{
		Cur_Animation.mAnimationStates[0].speed = 1f;
	}
	
	public override void CollectDone()
	{
		Cur_Animation.mAnimationStates[0].speed = 1f;
	}

	private void handleAnimDel(UserTriggerEvent evt)
	{

		Debug.Log(evt.tag);
		if (evt.tag=="ShowHuiZi")
		{
			CreateCollider(3.5f,0.62f,2f,2f);
			ShowFinger("ShowFinger");
			Cur_Animation.mAnimationStates[0].speed = 0f;
			canClickHuiZi = true;
			Debug.Log(canClickHuiZi);
		}
		else if (evt.tag == "WuKongIdear")
		{
			Cur_Animation.mAnimationStates[0].speed = 0f;
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
			ui.showDialog("c05-02",false);
			ui.MusicAsideCallBack = HandleMusicPlayCallback;
		}
		else if (evt.tag=="MoveEnd")
		{
			Cur_Animation.Stop();
			NextSence();
		}
	}
	
	public void ShowFinger( string boneName)
    {
		Debug.Log(boneName);
        // The finger and the click effect are placed at the bone's world position, read at the
        // moment the trigger fires.
        Vector3 bonePos = Cur_Animation.GetBoneTransform(boneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowFinger(bonePos);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence").ShowCanClickEffect(bonePos);
    }
	
	private void NextSence()
	{
	
		Application.LoadLevel("Chapter5_2");
	}
}
