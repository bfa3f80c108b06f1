using System;
using SmoothMoves;
using UnityEngine;

public class Chapter33_game_2 : MonoBehaviour
{
    private void Start()
    {
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.selectSoundMgr.callBack = new ClickWordResultDelegate(this.HandleGameCallBack);
        this.Cur_Anim.Play("comom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "False_End")
        {
            this.Cur_Anim.Stop();
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.EnableWords();
            return;
        }
        if (evt.tag == "Win_End")
        {
            this.Cur_Anim.Stop();
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.ReplayGame();
        }
    }

    private float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            this.Cur_Anim.Play("dacuo");
        }
        else if (type == GameResultType.Success)
        {
            this.Cur_Anim.Play("dadui");
        }
        else if (type == GameResultType.GameOver)
        {
            this.Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        return 0f;
    }

    public BoneAnimation Cur_Anim;

    public SelectSoundMgr selectSoundMgr;
}
