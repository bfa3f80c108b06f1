/*
 * Runs a Hanzi-choice game on take 0 of one bone animation. Trigger tags Event1 to Event6 pause
 * the take, and every tag except Event1 also replays the SelectHanZiMgr round. A Success result
 * resumes the take; a Failed result shows the box colliders again so the player can retry. The
 * MoveEnd tag pauses the take, replays the round and loads the next main-line scene.
 */
using UnityEngine;
using LitJson;




public class Chapter8_Game : CollectionAnimManager
{
    int dialogID = -1;

	public SmoothMoves.BoneAnimation Cur_Anim;
	public SelectHanZiMgr hanzimanger;
    bool flag;

    void Awake()
    {
        Cur_Anim.gameObject.SetActive(true);
        // GameCallBack is handed to the selector before take 0 starts playing.
        hanzimanger.InitData(GameCallBack);
        Cur_Anim.Play(0);
    }

   public AnimationFinished callBack;

    public override void InheritStart()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
    }
    /// <summary>
    /// Sets take 0 back to speed 1, undoing a pause made by a trigger tag.
    /// </summary>
    public override void CollectDone()
    {
        Cur_Anim.mAnimationStates[0].speed = 1;
    }

    /// <summary>
    /// Each known tag pauses take 0 by setting its speed to 0. The take then stays paused until
    /// GameCallBack or CollectDone sets the speed back to 1.
    /// </summary>
    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "Event1")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "Event2")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Event3")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Event4")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Event5")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "Event6")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "MoveEnd")
        {
            Cur_Anim.mAnimationStates[0].speed = 0;
            hanzimanger.ReplayGame();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
    }

    /// <summary>
    /// Returns 2 for Success and Failed, and 0 for GameOver or any other value.
    /// </summary>
    float GameCallBack(GameResultType type) 
    {
        if (type == GameResultType.Success)
        {
            Cur_Anim.mAnimationStates[0].speed = 1;

            return 2;
        }
        else if (type == GameResultType.Failed)
        {
            hanzimanger.showBoxCollider(true);
            return 2;
        }
        else if (type == GameResultType.GameOver) 
        {
            Cur_Anim.mAnimationStates[0].speed = 1;
            return 0f;
        }
        
        return 0f;
    }
}
