using System;
using SmoothMoves;
using UnityEngine;

public class Chapter35_game_2 : MonoBehaviour
{
    private void Start()
    {
        this.Win_Anim.gameObject.SetActive(false);
        this.false_Anim.gameObject.SetActive(false);
        this.Cur_Anim.gameObject.SetActive(true);
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Win_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.false_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.selectSoundMgr.callBack = new ClickWordResultDelegate(this.HandleGameCallBack);
        this.Cur_Anim.Play("comom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag + "--------------------------------------------evt tag");
        if (evt.tag == "False_End")
        {
            this.Win_Anim.gameObject.SetActive(false);
            this.false_Anim.gameObject.SetActive(false);
            this.Cur_Anim.gameObject.SetActive(true);
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.EnableWords();
            return;
        }
        if (evt.tag == "Win_End")
        {
            this.Win_Anim.gameObject.SetActive(false);
            this.false_Anim.gameObject.SetActive(false);
            this.Cur_Anim.gameObject.SetActive(true);
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.ReplayGame();
        }
    }

    private float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            this.Cur_Anim.gameObject.SetActive(false);
            this.false_Anim.gameObject.SetActive(true);
            this.Win_Anim.gameObject.SetActive(false);
            this.false_Anim.Play("dacuo");
        }
        else if (type == GameResultType.Success)
        {
            this.Cur_Anim.gameObject.SetActive(false);
            this.false_Anim.gameObject.SetActive(false);
            this.Win_Anim.gameObject.SetActive(true);
            this.Win_Anim.Play("dadui");
        }
        else if (type == GameResultType.GameOver)
        {
            this.Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        return 0f;
    }

    public BoneAnimation Cur_Anim;

    public BoneAnimation Win_Anim;

    public BoneAnimation false_Anim;

    public SelectSoundMgr selectSoundMgr;
}
