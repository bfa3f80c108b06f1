/*
 * Sets up a sound button: Awake adds a collider and the normal sound sprite, InitData stores an id
 * and callback, and each click passes that id to the callback and then plays the object's
 * Animation.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour 
{
    int mID;
    ClickCallBackDelegate callback;
    Animation anim;

    void Awake()
    {
        this.gameObject.AddComponent<BoxCollider2D>();
        SpriteRenderer sprite = this.GetComponent<SpriteRenderer>();
        sprite.sprite = Resources.Load<Sprite>("MusicButton/btn_sound_nor");
    }

    void Start()
    {

    }

    public void InitData(int id, ClickCallBackDelegate _callback)
    {
        mID = id;
        callback = _callback;
    }

    public void OnMouseDown()
    {
        if (callback != null)
        {
            callback(mID);
        }
        anim = this.transform.gameObject.GetComponent<Animation>();
        anim.Play();
    }
}
