using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 角色环节管理：响应剧情动画的 "CallRole"（隐藏剧情）与 "Pause"（暂停剧情动画）
/// </summary>
public class RoleManager : MonoBehaviour
{
    public static RoleManager Instance;

    private Dictionary<SmoothMoves.BoneAnimation, float[]> pausedSpeeds = new Dictionary<SmoothMoves.BoneAnimation, float[]>();

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    //隐藏剧情管理器
    public void HideChapterMgr()
    {
        if (ChapterMgr.Instance != null)
        {
            ChapterMgr.Instance.gameObject.SetActive(false);
        }
    }

    //暂停（true）或继续（false）剧情动画
    public void PauseChapterAniamtion(bool pause)
    {
        if (ChapterMgr.Instance == null)
        {
            return;
        }
        if (!pause)
        {
            foreach (var item in pausedSpeeds)
            {
                for (int i = 0; i < item.Value.Length; i++)
                {
                    item.Key.mAnimationStates[i].speed = item.Value[i];
                }
            }
            pausedSpeeds.Clear();
            return;
        }
        foreach (var anim in ChapterMgr.Instance.boneAnimations)
        {
            if (anim == null || !anim.gameObject.activeSelf || pausedSpeeds.ContainsKey(anim))
            {
                continue;
            }
            float[] speeds = new float[anim.mAnimationStates.Length];
            for (int i = 0; i < speeds.Length; i++)
            {
                speeds[i] = anim.mAnimationStates[i].speed;
                anim.mAnimationStates[i].speed = 0;
            }
            pausedSpeeds.Add(anim, speeds);
        }
    }
}
