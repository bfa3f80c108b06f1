using System.Collections;
using UnityEngine;

/// <summary>
/// 六一节日特效: 播放指定次数后销毁
/// </summary>
public class EffectForFestival : MonoBehaviour
{
    public float onceTime = 3f;     //播放一次的时长(秒)
    private int mPlayTimes = 0;

    public void InitData(int playTimes)
    {
        mPlayTimes = playTimes;
        StartCoroutine(PlayEffect());
    }

    IEnumerator PlayEffect()
    {
        while (mPlayTimes > 0)
        {
            //重新激活子节点, 特效从头播放
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(false);
                child.gameObject.SetActive(true);
            }
            yield return new WaitForSeconds(onceTime);
            mPlayTimes--;
        }
        Destroy(gameObject);
    }
}
