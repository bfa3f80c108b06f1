using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 图集管理: 按精灵名找到它所在的 NGUI 图集(角色卡头像、甲骨文、章节标题)
/// </summary>
public class AtlasManager
{
    private static AtlasManager instance;

    //各类图集在 Resources 下的名字
    private static readonly string[] RoleCardAtlasNames = { "RoleCardIcon_01", "RoleCardIcon_02", "RoleCardIcon_03" };
    private static readonly string[] OracleAtlasNames = { "Oracle_01", "Oracle_02" };
    private static readonly string[] ChapterTitleAtlasNames = { "ChapterTitle_01" };

    private Dictionary<string, UIAtlas> dictAtlas = new Dictionary<string, UIAtlas>();

    public static AtlasManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AtlasManager();
            }
            return instance;
        }
    }

    public UIAtlas GetAtlasBySpriteName(string sprite_name)
    {
        return FindAtlas(RoleCardAtlasNames, sprite_name);
    }

    public UIAtlas GetOracleAtlasList(string sprite_name)
    {
        return FindAtlas(OracleAtlasNames, sprite_name);
    }

    public UIAtlas GetChapterTitleBySpriteName(string sprite_name)
    {
        return FindAtlas(ChapterTitleAtlasNames, sprite_name);
    }

    /// <summary>
    /// 在一组图集中找含有该精灵的图集, 都没有则返回第一个
    /// </summary>
    private UIAtlas FindAtlas(string[] atlas_names, string sprite_name)
    {
        UIAtlas first = null;
        foreach (string atlas_name in atlas_names)
        {
            UIAtlas atlas = LoadAtlas(atlas_name);
            if (atlas == null)
            {
                continue;
            }
            if (first == null)
            {
                first = atlas;
            }
            if (!string.IsNullOrEmpty(sprite_name) && atlas.GetSprite(sprite_name) != null)
            {
                return atlas;
            }
        }
        return first;
    }

    private UIAtlas LoadAtlas(string atlas_name)
    {
        UIAtlas atlas = null;
        if (dictAtlas.TryGetValue(atlas_name, out atlas) && atlas != null)
        {
            return atlas;
        }
        GameObject go = Resources.Load(ClientGlobalData.UIPrefabPath + "Atlas/" + atlas_name) as GameObject;
        atlas = go != null ? go.GetComponent<UIAtlas>() : null;
        dictAtlas[atlas_name] = atlas;
        return atlas;
    }
}
