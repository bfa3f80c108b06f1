// Stand-in for NGUI 3.x UILabel, written for this project from its callers.
// Keeps text, font and size; the host's scene text shows it as: label "TEXT".
using UnityEngine;

[PlaceholderFrame]   // a label sits on its own background (dialog frame, bubble)
public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    [HideInInspector][SerializeField] string mText = "";
    [HideInInspector][SerializeField] Font mTrueTypeFont;
    [HideInInspector][SerializeField] int mFontSize = 16;
    [HideInInspector][SerializeField] Overflow mOverflow = Overflow.ShrinkContent;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }

    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }

    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; } }

    protected internal override string HostDescribe()
    {
        if (string.IsNullOrEmpty(mText)) return null;
        return "label \"" + mText.Replace("\r", "").Replace("\n", "\\n") + "\"";
    }
}
