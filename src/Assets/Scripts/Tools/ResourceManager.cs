using UnityEngine;

/// <summary>
/// Resources 加载（路径可带扩展名，如 ".prefab"，加载时去掉）
/// </summary>
public class ResourceManager
{
    static ResourceManager instance;

    public static ResourceManager Instance
    {
        get
        {
            if (instance == null)
                instance = new ResourceManager();
            return instance;
        }
    }

    public T LoadResouce<T>(string path) where T : Object
    {
        int dot = path.LastIndexOf('.');
        if (dot > path.LastIndexOf('/'))
            path = path.Substring(0, dot);
        return Resources.Load<T>(path);
    }
}
