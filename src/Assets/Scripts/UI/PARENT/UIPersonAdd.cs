/*
 * Plays a one-shot floating effect. On Awake it fades this object from alpha 1 to 0 over 2 seconds
 * and moves it 50 units up over 1 second. It destroys itself when the move finishes, before the
 * fade completes.
 */
using UnityEngine;
public class UIPersonAdd1 : MonoBehaviour
{

    public Transform tranTexture;

    TweenPosition tp;

    TweenAlpha ta;

    TweenScale ts;

    UISprite sprite;

    void Awake()
    {
        PlayIdleAnimation();
    }

    void Start()
    {
    }

    void Update()
    {

    }

    public void PlayIdleAnimation()
    {
        tranTexture.localScale = Vector3.one;
        tranTexture.GetComponent<UISprite>().color = new Color(255, 255, 255, 255);

        ta = TweenAlpha.Begin(gameObject, 2, 1);
        ta.from = 1;
        ta.to = 0;




        var from = tranTexture.localPosition - new Vector3(0, 0, 0);
        var to = tranTexture.localPosition + new Vector3(0, 50, 0);

        tp = TweenPosition.Begin(gameObject, 1, to);
        tp.from = from;
        tp.to = to;

        tp.AddOnFinished(callBack);

    }

   

    private void callBack()
    {

        Destroy(this.gameObject);
    }

}
