/*
 * Gives chapter 4 option sprites click feedback. Every tap plays the click sound, and any tap on
 * an object not named Audio also shakes its parent and plays sound15.
 */
using UnityEngine;

public class Chapter4LevelOption : MonoBehaviour
{

    public MusicWordEnum iCurIndex;

    private Chapter4JumpSLD jumpSLD;
    Animation anim;
    // Use this for initialization
    void Awake()
    {
        jumpSLD = GameObject.Find("JumpSLD").GetComponent<Chapter4JumpSLD>();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnMouseDown()
    {
        string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound06").Music;
        CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);


        // The replay button named Audio gets only the click sound here.
        if (name != "Audio")
        {
            playAnimation();
        }


    }


    void playAnimation()
    {
        // The shake plays on the parent, loading and attaching the RoleShake clip the first time
        // and reusing it afterwards.
        anim = transform.parent.gameObject.GetComponent<Animation>();
        if (anim == null)
        {
            AnimationClip aniClip;
            string _name = "RoleShake";

            string animationPath = "Main/Animation/" + _name;
            aniClip = Resources.Load(animationPath) as AnimationClip;
            anim = transform.parent.gameObject.AddComponent<Animation>();

            anim.AddClip(aniClip, _name);

            anim.clip = aniClip;

        }

        anim.Play();

        string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound15").Music;
        CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
    }
}
