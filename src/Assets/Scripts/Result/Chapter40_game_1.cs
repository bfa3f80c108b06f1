/*
 * Links a hanzi selection game to a bone animation. The game reports each answer through
 * GameCallBack, which plays dadui or dacuo and returns 2 seconds. When that clip fires Win_End or
 * False_End, the comom loop restarts, and the game either replays or re-enables its box colliders.
 * GameOver and the MoveEnd tag each request the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter40_game_1 : CollectionAnimManager
{
	public BoneAnimation Cur_Anim;
	public SelectHanZiMgr hanzimanger;
	private bool flag;
	private int dialogID=-1;
	public AnimationFinished callBack;
	// Use this for initialization

    void Awake()
    {
     
        Cur_Anim.gameObject.SetActive(true);
        Cur_Anim.Play("comom");
      
    }
	void Start () {
       
          
		// Handing GameCallBack to InitData is what routes every answer result from the game back
		// into this class.
		hanzimanger.InitData (GameCallBack);
        
		Cur_Anim.RegisterUserTriggerDelegate (handleAnimDel);

      
	}


    public override void CollectDone()
    {
        Cur_Anim.mAnimationStates[1].speed = 1;
    }
	void handleAnimDel(UserTriggerEvent evt){
		if (evt.tag == "Win_End") {
			Cur_Anim.Play("comom");
			hanzimanger.ReplayGame();
		}
        if (evt.tag == "False_End")
        {
            Cur_Anim.Play("comom");
            hanzimanger.showBoxCollider(true);
        }
		else if (evt.tag == "MoveEnd") {

			hanzimanger.ReplayGame();
			SceneManager.Instance.LoadMainLineNextScene(true);

		}
	}


	//return 心理表情动画
	float GameCallBack(GameResultType type){
		if (type == GameResultType.Success) {
			Cur_Anim.Play("dadui");
			Debug.Log("答对了");
			return 2.0f;
		}else if(type == GameResultType.Failed){
			Debug.LogError("答错了");
			Cur_Anim.Play("dacuo");
			return 2.0f;
		}else if(type == GameResultType.GameOver)
        {//游戏都结束了，让游戏过渡到目录页
			Cur_Anim.mAnimationStates[1].speed = 1;
			SceneManager.Instance.LoadMainLineNextScene();
			return 0;
		}
		return 0;
	}



}
