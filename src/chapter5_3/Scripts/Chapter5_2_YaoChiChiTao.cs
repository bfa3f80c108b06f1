/*
 * Alternates a bone animation with the game run by hanzimanger. Awake starts clip 1, and each
 * MoveN trigger pauses it; from Move2 on, the trigger also calls ReplayGame to begin another
 * round. GameCallBack resumes clip 1 on Success or GameOver, and on Failed it re-enables the
 * game's box colliders after one second. CollectDone also resumes clip 1, and MoveEnd loads the
 * next main-line scene.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;

public class Chapter5_2_YaoChiChiTao : CollectionAnimManager {
	
	public BoneAnimation Cur_Anim;
	
	public SelectHanZiMgr hanzimanger;
	
	private bool flag;

	private int dialogID = -1;

	public AnimationFinished callBack;
	
	public override void InheritStart(){
		//动画结束的回调
		Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
	}
	public override void CollectDone()
	{
		Cur_Anim.mAnimationStates[1].speed = 1f;
		
	}
	private void Awake()
	{
		Cur_Anim.gameObject.SetActive(true);
		hanzimanger.InitData(GameCallBack);
		Cur_Anim.Play(1);
		Cur_Anim.mAnimationStates[1].speed = 1f;
	}
	
	private void handleAnimDel(UserTriggerEvent evt)
    {
       
        if (evt.tag == "Move1")
        {
			// Move1 only pauses the clip; unlike the later tags, it starts no new round.
			Debug.LogError(evt.tag);
			Cur_Anim.mAnimationStates[1].speed = 0f;
        }
		else if (evt.tag == "Move2")
        {
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Move3")
        {
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
		}
		else if (evt.tag == "Move4")
        {
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Move5")
        {
			Cur_Anim.mAnimationStates[1].speed = 0f;
            hanzimanger.ReplayGame();
        }
		else if (evt.tag == "Move6")
		{
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
		}
		else if (evt.tag == "Move7")
		{
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
		}
		else if(evt.tag == "MoveEnd")
        {
			Cur_Anim.mAnimationStates[1].speed = 0f;
			hanzimanger.ReplayGame();
			SceneManager.Instance.LoadMainLineNextScene();
        }
    }

	private void NextSence()
	{
		Application.LoadLevel("Chapter5_3");
	}
	
	//游戏结束回调
    private float GameCallBack(GameResultType type)
    {
        // Returns 2 for Success and Failed, and 0 for GameOver or any other value.
        if (type == GameResultType.Success)
        {
			Cur_Anim.mAnimationStates[1].speed = 1f;
            return 2;
        }
        else if (type == GameResultType.Failed)
        {
            Debug.LogError("答错了");
			// Stopping the coroutine by name before starting it leaves only one delay pending, so
			// two quick failures re-enable the colliders once, one second after the later failure.
			StopCoroutine ("DelayDo");
			StartCoroutine ("DelayDo");
            return 2;
        }
		else if (type == GameResultType.GameOver) 
		{
			Cur_Anim.mAnimationStates[1].speed = 1f;
            Debug.Log("1111游戏结束111");
			return 0;

        }
		return 0;
    }

	private IEnumerator DelayDo()
	{
		
		yield return new WaitForSeconds(1f);
		hanzimanger.showBoxCollider(true);
	}
}
