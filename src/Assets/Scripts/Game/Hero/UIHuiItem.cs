/*
 * Holds one selectable item's id and lock flag and shows or hides its lock icon; Awake finds the
 * "sprite" and "lock" children, which must exist, and the optional "sprite_shader" child, which
 * starts hidden.
 */
using UnityEngine;

public class UIHuiItem : MonoBehaviour
{
    public string ID;// 物体ID
    public bool isClock; // 是否锁定
    public GameObject sprite;
    public GameObject lockSprite;
    public GameObject spriteShader;
    public void Awake()
    {
        this.sprite = this.transform.FindChild("sprite").gameObject;
        this.lockSprite = this.transform.FindChild("lock").gameObject;
        if (this.transform.FindChild("sprite_shader") != null)
        {
            this.spriteShader = this.transform.FindChild("sprite_shader").gameObject;
            this.spriteShader.gameObject.SetActive(false);
        }
    }

    public string GetID()
    {
        return this.ID;
    }

    public void SetSpriteShader(bool state)
    {
        // Does nothing when the item has no "sprite_shader" child.
        if (spriteShader != null)
        {
            spriteShader.gameObject.SetActive(state);
        }
    }

    public void SetState()
    {
        if (this.lockSprite == null)
            return;
        // The lock icon is visible exactly when isClock is true.
        if (this.isClock)
        {
            this.lockSprite.gameObject.SetActive(true);
        }

        else
            this.lockSprite.gameObject.SetActive(false);
    }
}
