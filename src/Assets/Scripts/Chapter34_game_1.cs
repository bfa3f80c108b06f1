using System;
using SmoothMoves;
using UnityEngine;

public class Chapter34_game_1 : CollectionAnimManager
{
    private void Awake()
    {
        this.Cur_Anim.gameObject.SetActive(true);
        this.Cur_Anim.Play("comom");
    }

    private void Start()
    {
        this.hanzimanger.InitData(new ClickWordResultDelegate(this.GameCallBack));
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
    }

    public override void CollectDone()
    {
        this.Cur_Anim.mAnimationStates[1].speed = 1f;
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "Win_End")
        {
            this.Cur_Anim.Play("comom");
            this.hanzimanger.ReplayGame();
        }
        if (evt.tag == "False_End")
        {
            this.Cur_Anim.Play("comom");
            this.hanzimanger.showBoxCollider(true);
            return;
        }
        if (evt.tag == "MoveEnd")
        {
            this.Cur_Anim.mAnimationStates[3].speed = 0f;
            this.hanzimanger.ReplayGame();
            SceneManager.Instance.LoadMainLineNextScene(true);
        }
    }

    private float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            this.Cur_Anim.Play("win");
            this.Cur_Anim.Play("dadui");
            UnityEngine.Debug.Log("答对了");
            return 2f;
        }
        if (type == GameResultType.Failed)
        {
            UnityEngine.Debug.LogError("答错了");
            this.Cur_Anim.Play("dacuo");
            return 2f;
        }
        if (type == GameResultType.GameOver)
        {
            this.Cur_Anim.mAnimationStates[1].speed = 1f;
            SceneManager.Instance.LoadMainLineNextScene(false);
            return 0f;
        }
        return 0f;
    }

    public BoneAnimation Cur_Anim;

    public SelectHanZiMgr hanzimanger;

    private bool flag;

    public AnimationFinished callBack;

    private int dialogID = -1;
}
