// Stand-in for NGUI 3.x UIPanel, UIRoot, UIScrollView, UIDragScrollView, UIProgressBar, UISlider
// and UIToggle, written for this project from its callers. They keep their values; nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    [HideInInspector][SerializeField] float mAlpha = 1f;
    [HideInInspector][SerializeField] Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }

    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UIScrollView : MonoBehaviour { }

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UIProgressBar : UIWidgetContainer
{
    [HideInInspector][SerializeField] protected float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = value < 0f ? 0f : (value > 1f ? 1f : value); }
    }
}

public class UISlider : UIProgressBar { }

public class UIToggle : UIWidgetContainer
{
    bool mValue;

    public bool value { get { return mValue; } set { mValue = value; } }

    // NGUI's click handler: an enabled toggle flips its state.
    public void OnClick()
    {
        if (enabled) value = !value;
    }
}
