using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// PK 图集管理: 从已下载的 PK AssetBundle 中取 NGUI 图集并缓存
/// </summary>
public class PKAtlatsManager
{
    private static PKAtlatsManager instance;
    private Dictionary<string, UIAtlas> dictAtlas = new Dictionary<string, UIAtlas>();

    public static PKAtlatsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PKAtlatsManager();
            }
            return instance;
        }
    }

    public UIAtlas GetUIAtlas(string atlas_name)
    {
        UIAtlas atlas = null;
        if (dictAtlas.TryGetValue(atlas_name, out atlas) && atlas != null)
        {
            return atlas;
        }
        GameObject go = null;
        foreach (AssetBundle ab in PKAssetBundleManager.Instance.getBundle().Values)
        {
            go = ab.Load(atlas_name) as GameObject;
            if (go != null)
            {
                break;
            }
        }
        if (go == null)
        {
            Debug.Log(atlas_name + "没有找到");
            go = Resources.Load(ClientGlobalData.UIPrefabPath + "Atlas/" + atlas_name) as GameObject;
        }
        if (go != null)
        {
            atlas = go.GetComponent<UIAtlas>();
        }
        dictAtlas[atlas_name] = atlas;
        return atlas;
    }

    /// <summary>
    /// 卸载 PK 资源时清空图集缓存
    /// </summary>
    public void UnLoadAtlasResource()
    {
        dictAtlas.Clear();
    }
}
