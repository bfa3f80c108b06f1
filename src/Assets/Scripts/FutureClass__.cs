using System;
using SmoothMoves;
using UnityEngine;

public class Chapter32_game_2 : MonoBehaviour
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

public class Chapter33_game_1 : CollectionAnimManager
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

public class Chapter34_game_2 : MonoBehaviour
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

public class Chapter35_game_1 : CollectionAnimManager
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
            this.Cur_Anim.mAnimationStates[1].speed = 1f;
            UnityEngine.Debug.Log("答对了");
            return 2f;
        }
        if (type == GameResultType.Failed)
        {
            UnityEngine.Debug.LogError("答错了");
            this.Cur_Anim.Play("wrong");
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

public class Chapter36_Game_1 : MonoBehaviour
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
        if (evt.tag == "WinEnd")
        {
            this.AnimIdle.Play("comom");
            this.hanzimanger.ReplayGame();
            return;
        }
        if (evt.tag == "FailedEnd")
        {
            this.AnimIdle.gameObject.SetActive(true);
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

public class Chapter36_Game_2 : MonoBehaviour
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
        if (evt.tag == "FailedEnd")
        {
            this.Cur_Anim.Stop();
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.EnableWords();
            return;
        }
        if (evt.tag == "WinEnd")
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
            this.Cur_Anim.Play("Win");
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

public class Chapter37_Game_2 : MonoBehaviour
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
        if (evt.tag == "FailedEnd")
        {
            this.Cur_Anim.Stop();
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.EnableWords();
            return;
        }
        if (evt.tag == "WinEnd")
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

public class Chapter38_Game_1 : MonoBehaviour
{
    private void Awake()
    {
        this.AnimIdle.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
    }

    private void Start()
    {
        this.hanzimanger.InitData(new ClickWordResultDelegate(this.GameCallBack));
        this.AnimIdle.gameObject.SetActive(true);
        this.AnimIdle.Play("Common");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        UnityEngine.Debug.Log("===========================");
        UnityEngine.Debug.Log(evt.tag);
        if (evt.tag == "WinEnd")
        {
            UnityEngine.Debug.Log("----------------------");
            this.AnimIdle.Play("Common");
            this.hanzimanger.ReplayGame();
            return;
        }
        if (evt.tag == "FailedEnd")
        {
            this.AnimIdle.gameObject.SetActive(true);
            this.AnimIdle.Play("Common");
            this.hanzimanger.showBoxCollider(true);
        }
    }

    private float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            this.AnimIdle.Play("Win");
            return 2f;
        }
        if (type == GameResultType.Failed)
        {
            this.AnimIdle.Play("False");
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

public class Chapter38_Game_2 : MonoBehaviour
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
        if (evt.tag == "FailedEnd")
        {
            this.Cur_Anim.Stop();
            this.Cur_Anim.Play("comom");
            this.selectSoundMgr.EnableWords();
            return;
        }
        if (evt.tag == "WinEnd")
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

public class Chapter39_game_1 : CollectionAnimManager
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
            this.hanzimanger.ReplayGame();
            SceneManager.Instance.LoadMainLineNextScene(true);
        }
    }

    private float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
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

public class Chapter39_game_2 : MonoBehaviour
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

public class Chapter4_1_TianTing : MonoBehaviour
{
    public void Start()
    {
        this.tianMeng_Anim.gameObject.SetActive(true);
        this.YuHuangDi_Anim.gameObject.SetActive(false);
        this.tianMeng_Anim.callBack = new AnimationFinished(this.NanTianMenFinishedCallback);
    }

    private void NanTianMenFinishedCallback()
    {
        this.tianMeng_Anim.gameObject.SetActive(false);
        this.YuHuangDi_Anim.gameObject.SetActive(true);
        this.YuHuangDi_Anim.callBack = new AnimationFinished(this.YuHuangDiFinishedCallback);
        this.tianMeng_Anim.callBack = null;
    }

    private void YuHuangDiFinishedCallback()
    {
        SceneManager.Instance.LoadMainLineNextScene(false);
    }

    public Chapter4_NaTiamMengAnim tianMeng_Anim;

    public Chapter4_YuHuangDaDiAnim YuHuangDi_Anim;
}

public class Chapter4_NaTiamMengAnim : CollectionAnimManager
{
    public override void InheritStart()
    {
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Cur_Anim.mAnimationStates[0].speed = 0f;
        UISence uisence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        uisence.showDialog("c04-01", false);
        uisence.MusicAsideCallBack = new HandleCallBackEventMethod(this.HandleMusicPlayCallback);
    }

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd" && this.callBack != null)
        {
            this.callBack();
        }
    }

    public BoneAnimation Cur_Anim;

    public AnimationFinished callBack;
}

public class Chapter4_YuHuangDaDiAnim : CollectionAnimManager
{
    public override void InheritStart()
    {
        UISence uisence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        uisence.showDialog("c04-01", false);
        uisence.MusicAsideCallBack = new HandleCallBackEventMethod(this.HandleMusicPlayCallback);
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Cur_Anim.mAnimationStates[0].speed = 0f;
    }

    public override void CollectDone()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
        if (this.canClickYuZi)
        {
            this.PlayCard("shiZi", "shiZD", "Word_Hui_Image_1");
            this.canClickYuZi = false;
        }
    }

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "ShowYuZi")
        {
            base.CreateCollider(-0.3f, 0f, 2f, 2f);
            this.ShowFinger("YuHuangDaDiFinger");
            this.Cur_Anim.mAnimationStates[0].speed = 0f;
            this.canClickYuZi = true;
        }
        if (evt.tag == "MoveEnd" && this.callBack != null)
        {
            this.callBack();
        }
    }

    public void ShowFinger(string boneName)
    {
        Debug.Log(boneName);
        Vector3 position = this.Cur_Anim.GetBoneTransform(boneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(position);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(position);
    }

    public BoneAnimation Cur_Anim;

    public AnimationFinished callBack;

    private bool canClickYuZi;
}

public class Chapter4_2_YuMaJian : CollectionAnimManager
{
    public override void InheritStart()
    {
        UISence uisence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        uisence.showDialog("c04-01", false);
        uisence.MusicAsideCallBack = new HandleCallBackEventMethod(this.HandleMusicPlayCallback);
        this.Cur_Anim.RegisterUserTriggerDelegate(new UserTriggerDelegate(this.handleAnimDel));
        this.Cur_Anim.mAnimationStates[0].speed = 0f;
    }

    public override void CollectDone()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    private void HandleMusicPlayCallback()
    {
        this.Cur_Anim.mAnimationStates[0].speed = 1f;
    }

    public override void InheritOnMouseDown()
    {
        if (this.canClickHorse)
        {
            this.PlayCard("shiZi", "shiZD", "Word_Hui_Image_1");
            this.canClickHorse = false;
        }
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "ShowHorse")
        {
            base.CreateCollider(0f, -1f, 2f, 2f);
            this.ShowFinger("HorseFinger");
            this.Cur_Anim.mAnimationStates[0].speed = 0f;
            this.canClickHorse = true;
            return;
        }
        if (evt.tag == "MoveEnd" && this.callBack != null)
        {
            this.callBack();
        }
    }

    public void ShowFinger(string boneName)
    {
        Debug.Log(boneName);
        Vector3 position = this.Cur_Anim.GetBoneTransform(boneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(position);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(position);
    }

    public BoneAnimation Cur_Anim;

    public AnimationFinished callBack;

    public bool canClickHorse;
}
