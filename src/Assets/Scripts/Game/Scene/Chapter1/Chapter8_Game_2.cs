/*
 * Runs a sound-choice mini game on one bone animation, with take 2 as the waiting take. A Failed
 * result from SelectSoundMgr plays take 1 and a Success result plays take 0. The end trigger of
 * either take re-enables the words or replays the game before returning to take 2. GameOver stops
 * the animation and loads the next main-line scene.
 */
using UnityEngine;

public class Chapter8_Game_2 : MonoBehaviour
{
    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectSoundMgr selectSoundMgr;
    void Start()
    {
        Cur_Anim.Play(2);
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
    }

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        Cur_Anim.Stop();
        // Tags are compared as exact strings, so these must match the trigger names written into
        // the animation exactly.
        if (evt.tag == "MoveEnd_Fialed")
        {
            selectSoundMgr.EnableWords();
            Cur_Anim.Play(2);
            Cur_Anim.mAnimationStates[2].speed = 1;
        }
        else if (evt.tag == "MoveEnd_Success")
        {
            selectSoundMgr.ReplayGame();
            Cur_Anim.Play(2);
            Cur_Anim.mAnimationStates[2].speed = 1;
        }
    }

    /// <summary>
    /// Returns 0 for every result type.
    /// </summary>
    float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play(1);
            Cur_Anim.mAnimationStates[1].speed = 1;
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play(0);
            Cur_Anim.mAnimationStates[0].speed = 1;
        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }

        return 0;
    }
}
