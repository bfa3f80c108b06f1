/*
 * Makes a clickable character tile. Awake gives it a 2D collider so Unity delivers clicks,
 * InitData fills it from a ClickHanZiData and a callback, and each click passes the stored id to
 * that callback and then plays the object's Animation.
 */
using UnityEngine;

public class ClickHanZi : MonoBehaviour
{
    public int id;
    private ClickCallBackDelegate callback;
    public SpriteRenderer TartegSprite;
    Animation anim;
    UnityEngine.Object textMeshObject;
    TextMesh tm;
    Font defaultFont;

    void Awake()
    {
        // Unity only calls OnMouseDown on objects with a collider, so a 1.5 by 1.5 box is added
        // here.
        BoxCollider2D collider2d = this.gameObject.AddComponent<BoxCollider2D>();
        collider2d.size = new Vector2(1.5f, 1.5f);
    }

    public void InitData(ClickHanZiData data, ClickCallBackDelegate _callback)
    {
        id = data.id;
        if (TartegSprite != null)
        {
            // The target sprite is assigned, but its renderer stays hidden.
            TartegSprite.sprite = data.TartegSprite;
            TartegSprite.enabled = false;
        }

        textMeshObject = null;
        textMeshObject = Resources.Load("GUI/Prefabs/TextMesh_Dynamic");
        // Any text mesh left by an earlier InitData is destroyed first, so repeated calls leave a
        // single label, centred on this tile at one tenth scale.
        if (tm != null)
        {
            GameObject.Destroy(tm.gameObject);
            tm = null;
        }
        if (tm == null)
        {
            tm = (GameObject.Instantiate(textMeshObject) as GameObject).GetComponent<TextMesh>();
        }
        tm.text = data.wordName;
        tm.transform.parent = this.transform;
        tm.transform.localPosition = Vector3.zero;
        tm.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        tm.fontSize = 70;

        callback = _callback;
    }

    public void OnMouseDown()
    {
        if (callback != null)
        {
            callback(id);
        }
        anim = this.transform.gameObject.GetComponent<Animation>();
        anim.Play();
    }
}

[System.Serializable]
public class ClickHanZiData
{
    public int id;
    public Sprite TartegSprite;
    public string wordName;
    public string musicID;
    public int DuoYingID = -1;
}
