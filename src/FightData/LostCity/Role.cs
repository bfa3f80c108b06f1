using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// 汉字PK敌人配置(服务器 ArrayOfRoleData), 每章一行: 两波小怪与首领(HP1..HP3)
/// </summary>
public class Role
{
    private static Role instance;

    private Dictionary<string, RoleData> dicRoles = new Dictionary<string, RoleData>();

    private Role()
    {
    }

    public static Role Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Role();
            }
            return instance;
        }
    }

    public void GetData(string config_data)
    {
        List<RoleData> rows = (List<RoleData>)new XmlSerializer(typeof(List<RoleData>)).Deserialize(new StringReader(config_data));
        dicRoles.Clear();
        foreach (RoleData data in rows)
        {
            dicRoles[data.ID.ToString()] = data;
        }
    }

    /// <summary>
    /// 本章的三个敌人(每次新建, 调用者会改名字和图集)
    /// </summary>
    public List<RoleItem> getEnemiesByChapter(string chapter)
    {
        List<RoleItem> list = new List<RoleItem>();
        RoleData data;
        if (dicRoles.TryGetValue(chapter, out data))
        {
            list.Add(new RoleItem(data, data.HP1));
            list.Add(new RoleItem(data, data.HP2));
            list.Add(new RoleItem(data, data.HP3));
        }
        return list;
    }
}

public class RoleItem
{
    public string Name;
    public string AtlasName;
    public string HP;
    public string ATT;
    public string DEF;

    public RoleItem(RoleData data, string hp)
    {
        Name = data.BossName;
        AtlasName = data.Atlas1;
        HP = hp;
        ATT = data.ATT;
        DEF = data.DEF;
    }
}
