/*
 * Links selectSoundMgr results to clips of one bone animation picked by index: comom (0), success
 * (1) and failed (2). A Failed result plays clip 2 and re-enables words after a delay of 1 through
 * UITools.delayDo. The FailedEnd trigger also returns to clip 0 and re-enables words, while WinEnd
 * returns to clip 0 and starts a new round. GameOver loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter_Game_2 : MonoBehaviour
{
    public BoneAnimation Cur_Anim;
    public SelectSoundMgr selectSoundMgr;
    int comom = 0;
    int success = 1;
    int failed = 2;
    // Use this for initialization
    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
        Cur_Anim.Play(comom);
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == string.Empty)
        {
            return;
        }

        if (evt.tag == "FailedEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(comom);
            selectSoundMgr.EnableWords();
        }
        else if (evt.tag == "WinEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(comom);
            selectSoundMgr.ReplayGame();
        }
    }


    private float HandleGameCallBack(GameResultType type)
    {

        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play(failed);
            UITools.delayDo(1, selectSoundMgr.EnableWords);
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play(success);
        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene();
        }
		return 0;
    }
}
