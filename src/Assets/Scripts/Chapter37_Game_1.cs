using System;
using SmoothMoves;
using UnityEngine;

public class Chapter37_Game_1 : MonoBehaviour
{
    private void Awake()
    {
        this.AnimIdle.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
    }

    private void Start()
    {
        this.hanzimanger.InitData(new ClickWordResultDelegate(this.GameCallBack));
        this.AnimIdle.gameObject.SetActive(true);
        this.AnimIdle.Play("comom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        UnityEngine.Debug.Log("===========================");
        UnityEngine.Debug.Log(evt.tag);
        if (evt.tag == "WinEnd")
        {
            UnityEngine.Debug.Log("----------------------");
            this.AnimIdle.Play("comom");
            this.hanzimanger.ReplayGame();
            return;
        }
        if (evt.tag == "FailedEnd")
        {
            this.AnimIdle.Play("comom");
            this.hanzimanger.showBoxCollider(true);
        }
    }

    private float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            this.AnimIdle.Play("dadui");
            return 2f;
        }
        if (type == GameResultType.Failed)
        {
            this.AnimIdle.Play("dacuo");
            return 2f;
        }
        if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
            return 0f;
        }
        return 0f;
    }

    public BoneAnimation AnimIdle;

    public SelectHanZiMgr hanzimanger;
}
