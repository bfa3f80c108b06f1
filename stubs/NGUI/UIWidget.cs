// Stand-in for NGUI 3.x (Tasharen Entertainment): UIRect, UIWidget, UIBasicSprite, UIWidgetContainer.
// Written for this project from its callers; widgets keep their values, nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    [HideInInspector][SerializeField] protected Color mColor = Color.white;
    [HideInInspector][SerializeField] protected int mWidth = 100;
    [HideInInspector][SerializeField] protected int mHeight = 100;
    [HideInInspector][SerializeField] protected int mDepth = 0;

    public int depth { get { return mDepth; } set { mDepth = value; } }

    // NGUI clamps a widget's size to its minimum (2 px).
    public int width { get { return mWidth; } set { mWidth = value < 2 ? 2 : value; } }
    public int height { get { return mHeight; } set { mHeight = value < 2 ? 2 : value; } }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    public Color color { get { return mColor; } set { mColor = value; } }

    public override float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; mColor = c; }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public abstract class UIBasicSprite : UIWidget
{
    [HideInInspector][SerializeField] protected float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}

public abstract class UIWidgetContainer : MonoBehaviour { }
