/*
 * Runs a SelectHanZiMgr round over one bone animation that Awake starts on its comom clip.
 * GameCallBack plays the right or wrong clip and returns 2; on GameOver it sets state 1 to full
 * speed and loads the next main-line scene. Win_End returns to comom and restarts the round, and
 * False_End returns to comom and turns the colliders back on. MoveEnd halts state 3, restarts the
 * round and loads the next scene, passing true.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter32_game_1 : CollectionAnimManager
{
    public BoneAnimation Cur_Anim;           //动画	
    public SelectHanZiMgr hanzimanger;
    bool flag = false;
    public AnimationFinished callBack;

    int dialogID = -1;

    void Awake()
    {
        Cur_Anim.gameObject.SetActive(true);
        Cur_Anim.Play("comom");
    }

    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        // The handler is registered in Start, after Awake has already begun the comom clip.
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
    }

    public override void CollectDone()
    {
        // Sets animation state 1 to full speed; GameCallBack does the same on a right answer and
        // at game over.
        Cur_Anim.mAnimationStates[1].speed = 1;
    }

    #region 动画触发

    void handleAnimDel(UserTriggerEvent evt)
    {

        if (evt.tag == "Win_End")
        {
            Cur_Anim.Play("comom");
            hanzimanger.ReplayGame();
        }
        if (evt.tag == "False_End")
        {
            Cur_Anim.Play("comom");
            hanzimanger.showBoxCollider(true);
        }
        else if (evt.tag == "MoveEnd")
        {
            Cur_Anim.mAnimationStates[3].speed = 0;
            hanzimanger.ReplayGame();
            SceneManager.Instance.LoadMainLineNextScene(true);
        }
    }

    #endregion

    float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            Cur_Anim.Play("dadui");
            Cur_Anim.mAnimationStates[1].speed = 1;
            Debug.Log("答对了");
            return 2;
        }
        if (type == GameResultType.Failed)
        {
            Debug.LogError("答错了");
            Cur_Anim.Play("dacuo");
            return 2;
        }
        if (type == GameResultType.GameOver)
        {
            Cur_Anim.mAnimationStates[1].speed = 1;
            SceneManager.Instance.LoadMainLineNextScene();
            return 0;
        }
        return 0;
    }
}
