// Stand-in for NGUI 3.x TweenPosition, TweenAlpha, TweenScale, TweenRotation and TweenTransform,
// written for this project from its callers. Each applies its value to the transform or widget.
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Quaternion.Euler(Lerp(from, to, factor)); }

    public override void SetStartToCurrentValue() { from = value.eulerAngles; }

    public override void SetEndToCurrentValue() { to = value.eulerAngles; }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        TweenRotation comp = UITweener.Begin<TweenRotation>(go, duration);
        comp.from = comp.value.eulerAngles;
        comp.to = rot.eulerAngles;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

// Alpha of the UIRect (widget or panel) on the object, else of the first one below it.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    bool mCached;
    UIRect mRect;
    float mAlpha = 1f;

    void Cache()
    {
        mCached = true;
        mRect = FindRect(transform);
    }

    static UIRect FindRect(Transform t)
    {
        UIRect[] rects = t.gameObject.GetComponents<UIRect>();
        if (rects != null && rects.Length > 0) return rects[0];
        for (int i = 0; i < t.childCount; ++i)
        {
            UIRect r = FindRect(t.GetChild(i));
            if (r != null) return r;
        }
        return null;
    }

    public float value
    {
        get
        {
            if (!mCached) Cache();
            return mRect != null ? mRect.alpha : mAlpha;
        }
        set
        {
            if (!mCached) Cache();
            if (mRect != null) mRect.alpha = value;
            else mAlpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

// Moves (position, rotation, scale) from one transform to another; with no "from", from where it started.
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    Transform mTrans;
    Vector3 mPos;
    Quaternion mRot;
    Vector3 mScale;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (mTrans == null)
        {
            mTrans = transform;
            mPos = mTrans.position;
            mRot = mTrans.rotation;
            mScale = mTrans.localScale;
        }
        if (from != null)
        {
            mTrans.position = Lerp(from.position, to.position, factor);
            mTrans.localScale = Lerp(from.localScale, to.localScale, factor);
            mTrans.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
        }
        else
        {
            mTrans.position = Lerp(mPos, to.position, factor);
            mTrans.localScale = Lerp(mScale, to.localScale, factor);
            mTrans.rotation = Quaternion.Slerp(mRot, to.rotation, factor);
        }
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to)
    {
        TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
        comp.from = null;
        comp.to = to;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
