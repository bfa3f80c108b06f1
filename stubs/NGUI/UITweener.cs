// Stand-in for NGUI 3.x UITweener, written for this project from its callers.
// A tween advances in its Update each frame (unscaled time, as NGUI's ignoreTimeScale default),
// applies its value, and at the end (style Once) fires onFinished and disables itself;
// Loop restarts, PingPong turns back.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public static UITweener current;

    public Style style = Style.Once;
    public float duration = 1f;
    // null = linear; NGUI's default curve (0,0,0,1)-(1,1,1,0) is linear as well.
    public AnimationCurve animationCurve;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted = false;
    float mDuration = 0f;
    float mAmountPerDelta = 1000f;
    float mFactor = 0f;

    public float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = System.Math.Abs(duration > 0f ? 1f / duration : 1000f) * System.Math.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    // A tween on a blank prefab, like one just added in the editor, holds the current value as from and to.
    protected virtual void Awake()
    {
        SetStartToCurrentValue();
        SetEndToCurrentValue();
    }

    protected virtual void Start()
    {
        Update();
    }

    void Update()
    {
        float delta = Time.unscaledDeltaTime;
        if (!mStarted) mStarted = true;

        mFactor += amountPerDelta * delta;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - (float)System.Math.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= (float)System.Math.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }

        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = mFactor < 0f ? 0f : (mFactor > 1f ? 1f : mFactor);
            Sample(mFactor, true);
            enabled = false;

            if (current == null)
            {
                UITweener before = current;
                current = this;
                try
                {
                    // As NGUI: the callbacks stay registered; those added while they run come first.
                    List<EventDelegate> temp = onFinished;
                    onFinished = new List<EventDelegate>();
                    EventDelegate.Execute(temp);
                    for (int i = 0; i < temp.Count; ++i) EventDelegate.Add(onFinished, temp[i]);
                }
                finally
                {
                    current = before;
                }
            }
        }
        else Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = factor < 0f ? 0f : (factor > 1f ? 1f : factor);
        if (animationCurve != null) val = animationCurve.Evaluate(val);
        OnUpdate(val, isFinished);
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        mAmountPerDelta = System.Math.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        enabled = true;
        Update();
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public virtual void SetStartToCurrentValue() { }

    public virtual void SetEndToCurrentValue() { }

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = System.Math.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.animationCurve = null;
        comp.enabled = true;
        return comp;
    }

    protected static float Lerp(float from, float to, float f)
    {
        return from * (1f - f) + to * f;
    }

    protected static Vector3 Lerp(Vector3 from, Vector3 to, float f)
    {
        return new Vector3(Lerp(from.x, to.x, f), Lerp(from.y, to.y, f), Lerp(from.z, to.z, f));
    }
}
