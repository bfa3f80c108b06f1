/*
 * Runs a Hanzi-choice round on one bone animation using the named takes "Common", "Win" and
 * "False". Awake starts "Common". SelectHanZiMgr results play "Win" on Success or "False" on
 * Failed. The end triggers return to "Common" and either replay the round or show the colliders
 * again. The MoveEnd trigger loads the next main-line scene with true and the GameOver result
 * loads it with false.
 */
using UnityEngine;
using LitJson;




public class Common_BaHuZi : CollectionAnimManager
{
    int dialogID = -1;

    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectHanZiMgr hanzimanger;
    bool flag;

    void Awake()
    {
        Cur_Anim.gameObject.SetActive(true);

        Cur_Anim.Play("Common");
    }

    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
    }

    public AnimationFinished callBack;

    /// <summary>
    /// Sets animation state 1 back to speed 1.
    /// </summary>
    public override void CollectDone()
    {
        Cur_Anim.mAnimationStates[1].speed = 1;
    }

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd_Success")
        {
            Cur_Anim.Play("Common");
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "MoveEnd_Failed")
        {
            Cur_Anim.Play("Common");
            hanzimanger.showBoxCollider(true);
        }
        else if (evt.tag == "MoveEnd")
        {
            // State 3 is paused before the round is replayed and the next scene loads.
            Cur_Anim.mAnimationStates[3].speed = 0;
            hanzimanger.ReplayGame();
            SceneManager.Instance.LoadMainLineNextScene(true);
        }
    }

    /// <summary>
    /// Takes are started by name but their speed is set by state index, so indices 0 and 1 must be
    /// the states of the takes just played. Returns 2 for Success and Failed, and 0 otherwise.
    /// </summary>
    float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            Cur_Anim.Play("Win");
            Cur_Anim.mAnimationStates[1].speed = 1;

            return 2;
        }
        else if (type == GameResultType.Failed)
        {
			Cur_Anim.Play("False");
			Cur_Anim.mAnimationStates[0].speed=1;
            return 2;
        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.mAnimationStates[1].speed = 1;

            SceneManager.Instance.LoadMainLineNextScene(false);
            return 0f;
        }

        return 0f;
    }
}
