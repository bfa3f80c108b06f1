// Stand-in for NGUI 3.x UIEventListener, written for this project from its callers.
// Get(go) adds or returns the listener; the "OnClick" message (sent by NGUI's UICamera, here by
// the host's click) calls onClick with the object, as NGUI does.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
