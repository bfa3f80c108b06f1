/*
 * Pauses and resumes a SmoothMoves bone animation around spoken dialogue, then moves on to the
 * next main-line scene. Start shows narration c05-01 and registers the trigger handler.
 * SLDNAnimDel reacts to tags keyed into the animation: it freezes clip state 0 by setting its
 * speed to 0, and a UI callback sets the speed back to 1 when the narration or dialogue ends.
 */
using UnityEngine;
using SmoothMoves;

public class Dialogue : MonoBehaviour {
    public BoneAnimation Cur_Anim;

	// Use this for initialization
	void Start () {
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+"UISence");
		ui.showDialog("c05-01",false);
		ui.MusicAsideCallBack = HandleMusicPlayCallback;
        Cur_Anim.RegisterUserTriggerDelegate(SLDNAnimDel);
    }
	
	//对话框的音频播放完毕的回调
	private void HandleMusicPlayCallback()
	{
		Cur_Anim.mAnimationStates[0].speed = 1f;
	}
	

	// Update is called once per frame
	void Update () {
	  
	}

    private void SLDNAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "StartSpeak")
        {
			Cur_Anim.mAnimationStates[0].speed = 0f;
			Debug.Log("开始对话");
           UITwoPersonSpeak ui = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath + "Chapter2/UIMonekySpeakToOldMonkey");
		   // The four dialogue IDs play in list order, and the callback set after PlayDialogue
		   // restores the speed once they are done.
		   var dialogs = new System.Collections.Generic.List<string>();
		   dialogs.Add("c05-02");
		   dialogs.Add("c05-03");
		   dialogs.Add("c05-04");
		   dialogs.Add("c05-05");
		   ui.PlayDialogue(dialogs);
		   ui.DialogOverCallBack = MonekySpeakToFatMonkeyDel;
        }
        else if (evt.tag == "Stop")
        {
            Cur_Anim.mAnimationStates[0].speed = 0f;
        }
        else if (evt.tag == "MoveEnd")
        {
            Cur_Anim.Stop();
			SceneManager.Instance.LoadMainLineNextScene();
        }
    }
	//和猪八戒说话框的回调
	private void MonekySpeakToFatMonkeyDel()
	{
		Cur_Anim.mAnimationStates[0].speed = 1f;
	}
}
