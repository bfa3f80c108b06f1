/*
 * Runs a character-selection round on one bone animation: clip 2 plays first, and its "CommonEnd"
 * trigger is what makes the choices clickable. A right answer plays clip 0 and a wrong one clip 1.
 * Both lead back to clip 2, and a win also restarts the round. ShowFinger lets outside callers
 * point the UI at a named bone.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter16_game_1 : MonoBehaviour {
	public BoneAnimation Cur_Anim;
	

	public SelectHanZiMgr selectHanZiMgr;

	bool muTouCanClick=false;

	void Awake()
	{
		Cur_Anim.gameObject.SetActive (false);
		// Both objects start hidden and are switched on together in Start, once the handler is
		// registered.
		selectHanZiMgr.gameObject.SetActive (false);
	}
	
	void Start()
	{
		Cur_Anim.gameObject.SetActive (true);
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
		Cur_Anim.Play (2);

		selectHanZiMgr.gameObject.SetActive (true);
		selectHanZiMgr.InitData (GameCallback);
	}
	
	void handleAnimDel (UserTriggerEvent evt) {
		if(evt.tag == "WinEnd")
		{
			Cur_Anim.Stop ();
			Cur_Anim.Play (2);
			selectHanZiMgr.ReplayGame ();
		}
		else if(evt.tag == "FailedEnd")
		{
			Cur_Anim.Stop ();
			Cur_Anim.Play (2);
		}
		//可以点击
		else if(evt.tag == "CommonEnd")
		{
			// Clicks are enabled only here, so after a failure the choices stay locked until the
			// replayed clip 2 reaches its end.
			Cur_Anim.Stop ();
			selectHanZiMgr.showBoxCollider(true);
		}

	}

	private float GameCallback(GameResultType type)
	{
		if (type == GameResultType.Failed)
		{
			Cur_Anim.Stop ();
			Cur_Anim.Play (1);
		}
		else if (type == GameResultType.Success)
		{
			Cur_Anim.Stop ();
			Cur_Anim.Play (0);
		}
		else if(type == GameResultType.GameOver)
		{
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
		return 0f;
	}


	/// <summary>
	/// Looks up the named bone's world position and asks the shared UI scene to show a finger and a
	/// clickable-area effect at that point.
	/// </summary>
	public void ShowFinger(string boneName){
		Debug.Log (boneName);
		Vector3 bonePos = Cur_Anim.GetBoneTransform (boneName).position;

		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger (bonePos);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect (bonePos);

	}
}//end of class
