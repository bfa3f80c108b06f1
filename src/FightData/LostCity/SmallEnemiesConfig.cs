using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// 汉字PK小怪配置(服务器 ArrayOfSmallEnemiesData), ID 从0起, 供随机数直接取用
/// </summary>
public class SmallEnemiesConfig
{
    private static SmallEnemiesConfig instance;

    public Dictionary<string, SmallEnemiesItem> dicSmallEnemies = new Dictionary<string, SmallEnemiesItem>();

    private SmallEnemiesConfig()
    {
    }

    public static SmallEnemiesConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SmallEnemiesConfig();
            }
            return instance;
        }
    }

    public void GetData(string config_data)
    {
        List<SmallEnemiesData> rows = (List<SmallEnemiesData>)new XmlSerializer(typeof(List<SmallEnemiesData>)).Deserialize(new StringReader(config_data));
        dicSmallEnemies.Clear();
        foreach (SmallEnemiesData data in rows)
        {
            dicSmallEnemies[data.ID] = new SmallEnemiesItem(data);
        }
    }

    public SmallEnemiesItem GetSmallEnemies(string id)
    {
        SmallEnemiesItem item;
        dicSmallEnemies.TryGetValue(id, out item);
        return item;
    }
}

public class SmallEnemiesItem
{
    public string ID;
    public string SpriteName;
    public string Atlas;

    public SmallEnemiesItem(SmallEnemiesData data)
    {
        ID = data.ID;
        SpriteName = data.SpriteName;
        Atlas = data.Atlas;
    }
}
