/*
 * Maps selectSoundMgr results onto named clips of Cur_Anim: dacuo on Failed and win on Success.
 * FailedEnd returns to comom and re-enables words, and WinEnd returns to comom and replays the
 * game. GameOver stops the animation and loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter54_game_2 : MonoBehaviour
{

    public BoneAnimation Cur_Anim;

    public SelectSoundMgr selectSoundMgr;
    // Use this for initialization
    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
        Cur_Anim.Play("comom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "FailedEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play("comom");
            selectSoundMgr.EnableWords();
        }
        else if (evt.tag == "WinEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play("comom");
            selectSoundMgr.ReplayGame();
        }
    }


    private float HandleGameCallBack(GameResultType type)
    {
        Debug.Log("HandleGameCallBack()::" + type);
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play("dacuo");
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play("win");

        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene();
        }
		// Every result type returns 0, including any the branches above do not match.
		return 0;
    }
}
