// Stand-in for NGUI 3.x UICamera, written for this project from its callers.
// The callers only map screen <-> world points through UICamera.mainCamera / UICamera.currentCamera.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    // NGUI sets this to the camera that processed the latest event (the UI camera, once the
    // pointer has been over the UI); here a UICamera sets it when it wakes and whenever it is unset,
    // and with none in the scene it is the camera the UI would be on (mainCamera).
    static Camera mCurrent;
    public static Camera currentCamera { get { return mCurrent != null ? mCurrent : mainCamera; } set { mCurrent = value; } }

    static readonly List<UICamera> list = new List<UICamera>();

    Camera mCam;

    public Camera cachedCamera
    {
        get
        {
            if (mCam == null) mCam = GetComponent<Camera>();
            return mCam;
        }
    }

    // The camera of the first UICamera; the scene's main camera when there is none.
    public static Camera mainCamera
    {
        get
        {
            for (int i = 0; i < list.Count; ++i)
            {
                UICamera c = list[i];
                if (c != null && c.enabled && c.cachedCamera != null) return c.cachedCamera;
            }
            return Camera.main;
        }
    }

    void Awake()
    {
        list.RemoveAll(c => c == null);
        list.Add(this);
        if (currentCamera == null) currentCamera = cachedCamera;
    }

    void OnDestroy()
    {
        list.Remove(this);
    }

    void Update()
    {
        if (currentCamera == null) currentCamera = cachedCamera;
    }
}
