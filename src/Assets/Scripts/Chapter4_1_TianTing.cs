using System;
using SmoothMoves;
using UnityEngine;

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
