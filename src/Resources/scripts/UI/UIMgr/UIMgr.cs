using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理：每种界面脚本一个实例，由 Resources 中的预制体实例化并挂在 ClientRoot 下；
/// 同时是界面到实体的消息通道（postMsg → 订阅了该消息的实体）。
/// </summary>
public class UIMgr
{
    static UIMgr instance;
    Dictionary<Type, MonoBehaviour> mUIs = new Dictionary<Type, MonoBehaviour>();
    List<MonoBehaviour> mOrder = new List<MonoBehaviour>();   // 按打开顺序，最后一个为当前界面

    public UICornerBorder uiCorn;                                // 当前的焦点边框（电视遥控）

    public static UIMgr Single()
    {
        if (instance == null)
            instance = new UIMgr();
        return instance;
    }

    // 已打开则返回该实例，否则加载预制体实例化
    public T CreateOrGetUI<T>(string prefab_path) where T : MonoBehaviour
    {
        T ui = GetUI<T>();
        if (ui != null)
            return ui;
        GameObject prefab = ResourceManager.Instance.LoadResouce<GameObject>(prefab_path);
        if (prefab == null)
        {
            Debug.LogError("UIMgr: prefab not found " + prefab_path);
            return null;
        }
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        go.transform.parent = ClientRoot.get().transform;
        ui = go.GetComponent<T>();
        if (ui == null)
            ui = go.AddComponent<T>();
        mUIs[typeof(T)] = ui;
        mOrder.Add(ui);
        return ui;
    }

    // 未打开（或已销毁）时为 null
    public T GetUI<T>() where T : MonoBehaviour
    {
        MonoBehaviour ui;
        if (mUIs.TryGetValue(typeof(T), out ui) && ui != null)
            return (T)ui;
        mUIs.Remove(typeof(T));
        return null;
    }

    public void DestroyUI<T>() where T : MonoBehaviour
    {
        T ui = GetUI<T>();
        mUIs.Remove(typeof(T));
        if (ui != null)
        {
            mOrder.Remove(ui);
            UnityEngine.Object.Destroy(ui.gameObject);
        }
    }

    // 最后打开且仍存在的界面
    public MonoBehaviour GetCurUI()
    {
        mOrder.RemoveAll(ui => ui == null);
        return mOrder.Count > 0 ? mOrder[mOrder.Count - 1] : null;
    }

    public void postMsg(int msg_id, List<object> vec_param = null)
    {
        CClientApp.get().EntityMgr.postMsg(msg_id, vec_param);
    }

    // 在 target 四角画焦点边框（电视遥控选择）
    public void CreateUICornerBorder(GameObject target, bool is_scale = false, bool is_ui = true)
    {
        DestoryUICornerBorder();
        if (target == null)
            return;
        GameObject prefab = ResourceManager.Instance.LoadResouce<GameObject>(ClientGlobalData.UIPrefabPath + "UICornerBorder");
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        go.transform.parent = target.transform;
        go.transform.localPosition = Vector3.zero;
        uiCorn = go.GetComponent<UICornerBorder>();
        if (uiCorn == null)
            uiCorn = go.AddComponent<UICornerBorder>();
        UIWidget widget = target.GetComponent<UIWidget>();
        if (uiCorn.Topleft != null && uiCorn.TopRight != null && uiCorn.BottermLeft != null && uiCorn.BottermRight != null)
            uiCorn.InitData(widget != null ? widget.width : 0, widget != null ? widget.height : 0);
    }

    public void DestoryUICornerBorder()
    {
        if (uiCorn != null)
            UnityEngine.Object.Destroy(uiCorn.gameObject);
        uiCorn = null;
    }

    // 在 parent 上播放 Resources 中的动画片段
    public void PlayAnimaltion(GameObject parent, string clip_path)
    {
        string clip_name = clip_path.Substring(clip_path.LastIndexOf('/') + 1);
        Animation anim = parent.GetComponent<Animation>();
        if (anim == null)
            anim = parent.AddComponent<Animation>();
        AnimationClip clip = ResourceManager.Instance.LoadResouce<AnimationClip>(clip_path);
        anim.AddClip(clip, clip_name);
        anim.clip = clip;
        anim.Play();
    }
}
