using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 字集资源配置(WordResourConfig.xml), ID做Key
/// </summary>
public class WordResouceConfig
{
    private static WordResouceConfig instance;

    private Dictionary<string, WordResouceData> dictWordResouce = new Dictionary<string, WordResouceData>();

    private WordResouceConfig()
    {
    }

    public static WordResouceConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new WordResouceConfig();
            }
            return instance;
        }
    }

    public void loadData(List<WordResouceData> p_list)
    {
        dictWordResouce.Clear();
        foreach (WordResouceData data in p_list)
        {
            if (!dictWordResouce.ContainsKey(data.ID))
            {
                dictWordResouce.Add(data.ID, data);
            }
            else
            {
                Debug.LogError("WordResouceConfig 重复ID:" + data.ID);
            }
        }
    }
}
