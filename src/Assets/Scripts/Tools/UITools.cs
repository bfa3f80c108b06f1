using System.Collections;
using UnityEngine;

/// <summary>
/// 界面常用工具
/// </summary>
public class UITools
{
    // 本地缓存目录（读写同一处）
    public static string GetLocalPath()
    {
        return Application.persistentDataPath + "/";
    }

    public static string GetLocalFilePath()
    {
        return GetLocalPath();
    }

    public static void ReleaseMemory()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    // 打开消息框；确定时调用 callBack(param)
    public static void showMessageBox(PromptErrorType type, string title, string content, CallBackDelegate callBack = null, object param = null)
    {
        UIMessageBox box = UIMgr.Single().CreateOrGetUI<UIMessageBox>(ClientGlobalData.UIPrefabPath + "UIMessageBox");
        box.InitData(type, title, content, callBack, param);
    }

    // seconds 秒后回调；bindHost 时 host 已销毁则不再回调
    public static void delayDo(float seconds, CallBackDelegateEvent callBack, GameObject host = null, bool bindHost = false)
    {
        ClientRoot.get().StartCoroutine(DelayDo(seconds, callBack, host, bindHost));
    }

    static IEnumerator DelayDo(float seconds, CallBackDelegateEvent callBack, GameObject host, bool bindHost)
    {
        yield return new WaitForSeconds(seconds);
        if (bindHost && host == null)
            yield break;
        if (callBack != null)
            callBack();
    }

    // 对白文本中的转义换行
    public static string FilterString(string text)
    {
        return text == null ? string.Empty : text.Replace("\\n", "\n");
    }

    // 播放物体上的动画（对白结束后的"继续"云朵）
    public static void playAnimation(GameObject go)
    {
        Animation anim = go.GetComponent<Animation>();
        if (anim != null)
            anim.Play();
    }

    // 场景世界坐标 → NGUI 界面坐标
    public static Vector3 WordPostionToNGUIPostion(Vector3 position)
    {
        Camera ui_camera = UICamera.currentCamera != null ? UICamera.currentCamera : UICamera.mainCamera;
        if (Camera.main == null || ui_camera == null)
            return position;
        return ui_camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(position));
    }

    // 邀请码只含大写字母和数字
    public static bool CheckIsCapitalLetter(string text)
    {
        foreach (char c in text)
            if (!(c >= 'A' && c <= 'Z') && !char.IsDigit(c))
                return false;
        return true;
    }
}
