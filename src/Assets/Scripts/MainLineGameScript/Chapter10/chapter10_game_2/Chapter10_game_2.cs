/*
 * Links a sound-selection round to a clip-indexed animation. Clip 0 plays on success and clip 1 on
 * failure. Every animation trigger stops the clip and falls back to clip 2. FailedEnd re-enables
 * the words and WinEnd starts a new round. Game over loads the next scene.
 */
using UnityEngine;

public class Chapter10_game_2 : MonoBehaviour {

    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectSoundMgr selectSoundMgr;
	// Use this for initialization
    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = new ClickWordResultDelegate(HandleGameCallBack);
    }

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        // Every trigger, not only FailedEnd and WinEnd, stops the clip and plays clip 2.
        Cur_Anim.Stop();
        if (evt.tag == "FailedEnd")
        {
            selectSoundMgr.EnableWords();
        }
        else if (evt.tag == "WinEnd")
        {
            selectSoundMgr.ReplayGame();
        }
        Cur_Anim.Play(2);
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    private float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play(1);
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play(0);
        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        return 0.0f;
    }
}
