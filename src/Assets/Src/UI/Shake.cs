using UnityEngine;

/// <summary>
/// 抖动效果：在物体上挂 Main/Animation 下的动画并播放（如 TitleShake、TopField、EnemyShake、EnemyGain）
/// </summary>
public class Shake : MonoBehaviour
{
    private Animation anim;

    public void shake(string animName)
    {
        anim = gameObject.GetComponent<Animation>();
        if (anim == null)
        {
            anim = gameObject.AddComponent<Animation>();
        }
        AnimationClip clip = Resources.Load("Main/Animation/" + animName) as AnimationClip;
        anim.AddClip(clip, animName);
        anim.clip = clip;
        Play();
    }

    public void Play()
    {
        if (anim == null)
        {
            anim = gameObject.GetComponent<Animation>();
        }
        if (anim != null)
        {
            anim.Play();
        }
    }
}
