// Stand-in for NGUI 3.x UIInput, written for this project from its callers.
// Keeps its value; the host's "type NAME TEXT" sets it; the scene text shows: input "VALUE".
using UnityEngine;

public class UIInput : UIWidgetContainer
{
    [HideInInspector][SerializeField] string mValue = "";
    [HideInInspector][SerializeField] string mDefaultText = "";

    public string value
    {
        get { return mValue; }
        set { mValue = value ?? ""; }
    }

    public string defaultText { get { return mDefaultText; } set { mDefaultText = value ?? ""; } }

    protected internal override bool HostType(string text)
    {
        value = text;
        return true;
    }

    protected internal override string HostDescribe()
    {
        return "input \"" + mValue + "\"";
    }
}
