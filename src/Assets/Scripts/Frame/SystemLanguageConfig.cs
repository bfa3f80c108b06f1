using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 系统语言配置(SystemLanguageConfig.xml), ID做Key, Content做Value
/// </summary>
public class SystemLanguageConfig
{
    private static SystemLanguageConfig instance;

    private Dictionary<string, string> dictLanguage = new Dictionary<string, string>();

    private SystemLanguageConfig()
    {
    }

    public static SystemLanguageConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SystemLanguageConfig();
            }
            return instance;
        }
    }

    public void loadData(List<SystemLanguageData> p_list)
    {
        dictLanguage.Clear();
        foreach (SystemLanguageData data in p_list)
        {
            if (!dictLanguage.ContainsKey(data.ID))
            {
                dictLanguage.Add(data.ID, data.Content);
            }
            else
            {
                Debug.LogError("SystemLanguageConfig 重复ID:" + data.ID);
            }
        }
    }
}
