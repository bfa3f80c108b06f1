/*
 * Plays a two-stage card flip: SetSpriteName sets the face, disables the collider and tweens the
 * object from 0 to 90 degrees about Y, then rotaionCallBack swaps sprite depths so the front draws
 * over the back and tweens from 90 to 180. At the end the tween is removed and callBack gets null
 * if the card had been clicked.
 */
using UnityEngine;

public class UIFanPai : MonoBehaviour
{

    public UISprite backSprite;
    public UISprite frontSprite;
    private bool isClick;
    private TweenRotation tr;
    public ClickMeDelegate callBack;

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick = HandleOnClickEvent;
        // The back starts on top (depth 6 over 5), so it hides the face until the flip passes 90
        // degrees.
        this.backSprite.depth = 6;
        this.frontSprite.depth = 5;
    }

    public void SetSpriteName(string frontSpriteName, string SpriteAtlasName)
    {
        this.frontSprite.spriteName = frontSpriteName;
        rotation();

        this.gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    private void HandleOnClickEvent(GameObject go)
    {
        this.isClick = true;
        if (callBack != null)
        {
            callBack(go);
        }
    }

    void rotation()
    {
        Quaternion quanternion = new Quaternion(0, 90, 0, 0);
        Vector3 euler = new Vector3(0, 0, 0);
        tr = TweenRotation.Begin(this.gameObject, 1, quanternion);
        tr.from = euler;
        tr.to = new Vector3(0f, 90f, 0f);
        tr.duration = 1;
        tr.AddOnFinished(new EventDelegate.Callback(rotaionCallBack));
    }
    void rotaionCallBack()
    {
        backSprite.depth = 5;
        frontSprite.depth = 6;
        Quaternion quanternion = new Quaternion(0, 180, 0, 0);
        Vector3 euler = new Vector3(0, 90f, 0);
        tr = TweenRotation.Begin(this.gameObject, 1, quanternion);
        tr.from = euler;
        tr.to = new Vector3(0f, 180f, 0f);
        tr.duration = 1;
        tr.AddOnFinished(new EventDelegate.Callback(MoveEnd));
    }

    void MoveEnd()
    {
        Destroy(tr);
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        // callBack gets the clicked object on click and null here when the flip ends.
        if (isClick && callBack != null)
        {
            callBack(null);
        }
    }

}
