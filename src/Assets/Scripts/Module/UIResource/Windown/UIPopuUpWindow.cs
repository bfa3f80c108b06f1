/*
 * Plays an open animation each time the popup is enabled and, after Close, a close animation
 * followed 0.6 seconds later by either DestoryCallBack or destruction of the popup object.
 */
using UnityEngine;
using System.Collections;
public class PopuUpWindow : UIKeyBoardBase
{
    public GameObject animGO;
    Animation anim = null;
    float PlayCloseAniamtTime = 0;
    bool IsDestory = false;
    public DestoryEventCallBack DestoryCallBack;
    public delegate void DestoryEventCallBack();


    void OnEnable()
    {
        PlayOpenAnimation();
    }
    private void PlayOpenAnimation()
    {
        this.PlayAnimation("popupWindonAnim");
    }

    private void PlayCloseAnimation()
    {
        this.PlayAnimation("popDownWindonAnim");
    }


    private void PlayAnimation(string animName)
    {
        AnimationClip clip;
        string tempStr = animName;
        string path = "Main/Animation/" + tempStr;
        clip = Resources.Load(path) as AnimationClip;
        // Each play adds an Animation component to animGO holding the clip loaded from Resources.
        anim = animGO.AddComponent<Animation>();
        anim.AddClip(clip, tempStr);
        anim.clip = clip;
        anim.Play();

    }

    void Update()
    {
        // Real time is used, so the delay still runs when Time.timeScale is 0.
        if (IsDestory && PlayCloseAniamtTime < Time.realtimeSinceStartup)
        {
            IsDestory = false;
            if (DestoryCallBack != null)
            {
                DestoryCallBack();

            }
            else Object.Destroy(gameObject);
        }
    }

    IEnumerator delayDestroy()
    {
        anim = animGO.GetComponent<Animation>();
        // The close animation starts a frame later, after Destroy has removed the old Animation
        // component.
        Destroy(anim);
        yield return null;
        PlayCloseAnimation();
        IsDestory = true;
        PlayCloseAniamtTime = Time.realtimeSinceStartup + 0.6f;
    }

    protected void Close()
    {
        // Restarting by name drops a close already in progress before starting again.
        StopCoroutine("delayDestroy");
        StartCoroutine("delayDestroy");
    }
}
