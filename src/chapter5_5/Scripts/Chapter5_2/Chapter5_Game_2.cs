/*
 * Swaps between a success and a failure bone animation in answer to selectSoundMgr's results.
 * Start plays Success_Anim clip 1 and hides Fialed_Anim; both animations share one trigger
 * handler. A Failed result hides the success object and plays the failure clip, whose
 * MoveEnd_Fialed trigger brings the success object back and re-enables words. Success plays
 * success clip 0, whose MoveEnd_Success trigger replays the game, and GameOver loads the next
 * main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter5_Game_2 : MonoBehaviour
{
    public BoneAnimation Success_Anim;
    public BoneAnimation Fialed_Anim;
    public SelectSoundMgr selectSoundMgr;

    SkinnedMeshRenderer skinMeshRender;
    // Use this for initialization
    void Start()
    {
        // The renderer sits on Success_Anim's own object, so toggling skinMeshRender.gameObject
        // shows or hides the success animation.
        skinMeshRender = Success_Anim.GetComponent<SkinnedMeshRenderer>();
        Success_Anim.Play(1);
        Fialed_Anim.gameObject.SetActive(false);
        Success_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        Fialed_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        // Every trigger, from either animation, first stops Success_Anim before its tag is
        // checked.
        Success_Anim.Stop();
        if (evt.tag == "MoveEnd_Fialed")
        {
            selectSoundMgr.EnableWords();
            Fialed_Anim.gameObject.SetActive(false);
            Success_Anim.gameObject.SetActive(true);
            Success_Anim.Play(1);
            Success_Anim.mAnimationStates[1].speed = 1f;
        }
        else if (evt.tag == "MoveEnd_Success")
        {
            selectSoundMgr.ReplayGame();
            Success_Anim.gameObject.SetActive(true);
            Success_Anim.Play(1);
            Success_Anim.mAnimationStates[1].speed = 1f;
        }
    }


    private float HandleGameCallBack(GameResultType type)
    {
        skinMeshRender.gameObject.SetActive(true);
        if (type == GameResultType.Failed)
        {
            skinMeshRender.gameObject.SetActive(false);
            Fialed_Anim.gameObject.SetActive(true);
            Fialed_Anim.Play(0);
            Fialed_Anim.mAnimationStates[0].speed = 1f;
        }
        else if (type == GameResultType.Success)
        {
            Success_Anim.Play(0);
            Success_Anim.mAnimationStates[0].speed = 1f;
        }
        else if (type == GameResultType.GameOver)
        {
            Success_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene();
        }
		return 0;
    }
}
