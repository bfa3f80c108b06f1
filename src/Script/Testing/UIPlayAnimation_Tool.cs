/*
 * Makes a UI object appear with a delayed animation. Awake shrinks it to zero scale. Start
 * attaches the clip chosen by type, and Update plays it once delayTime seconds have passed. Two
 * seconds after playing, the Animation component is removed and the object stays at its final
 * scale.
 */
using UnityEngine;
using System.Collections;

public class UIPlayAnimation_Tool : MonoBehaviour
{
    public AnimationType type;
    public float delayTime;
    private float endTime;
    private bool play;
    private Animation anim;

    void Awake()
    {
        transform.localScale = new Vector3(0, 0, 1);
        play = false;
    }

    /// <summary>
    /// Type and delay are read in Start, so this must be called before Start runs, for example in
    /// the same frame as AddComponent, to take effect.
    /// </summary>
    public void PlayAnimal(AnimationType p_type, float waitTime)
    {
        type = p_type;
        delayTime = waitTime;
    }

    void Start()
    {
        string name = "GrowUp";
        // GrowUp_1 maps to the clip "GrowUp_2". Any type not listed keeps the default "GrowUp".
        if (type == AnimationType.GrowUp)
        {
            name = "GrowUp";
        }
        else if (type == AnimationType.GrowUp_1)
        {
            name = "GrowUp_2";
        }
        else if (type == AnimationType.RoleShake)
        {
            name = "RoleShake";
        }
        string path = "Main/Animation/" + name;
        AnimationClip check = Resources.Load(path) as AnimationClip;
        anim = gameObject.AddComponent<Animation>();
        anim.AddClip(check, name);
        anim.clip = check;
        anim.playAutomatically = false;

        play = true;
        // For example, delayTime 0.5 at Time.time 10 gives endTime 10.5, so the clip starts on the
        // first Update after 10.5 s.
        endTime = Time.time + delayTime;
    }

    void Update()
    {
        if (play && Time.time > endTime)
        {
            anim.Play();
            play = false;
            StartCoroutine("delayDo");
        }
    }

    IEnumerator delayDo()
    {
        yield return new WaitForSeconds(2f);
        // Only the Animation component is removed; the GameObject and its animated scale remain.
        Destroy(anim);
    }
}
