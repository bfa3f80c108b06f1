using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 人物卡配置(RoleCardConfig.xml)
/// </summary>
public class RoleCard
{
    private static RoleCard instance;

    private List<RoleCardItem> listRoleCard = new List<RoleCardItem>();
    private Dictionary<string, RoleCardItem> dictRoleCard = new Dictionary<string, RoleCardItem>();

    private RoleCard()
    {
    }

    public static RoleCard Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new RoleCard();
            }
            return instance;
        }
    }

    public void loadData(List<RoleCardData> p_list)
    {
        listRoleCard.Clear();
        dictRoleCard.Clear();
        foreach (RoleCardData data in p_list)
        {
            if (dictRoleCard.ContainsKey(data.ID))
            {
                Debug.LogError("RoleCard 重复ID:" + data.ID);
                continue;
            }
            RoleCardItem item = new RoleCardItem(data);
            listRoleCard.Add(item);
            dictRoleCard.Add(data.ID, item);
        }
    }

    /// <summary>
    /// 根据ID取人物卡, 没有则返回null
    /// </summary>
    public RoleCardItem getRoleCardInfo(string id)
    {
        RoleCardItem item;
        if (id != null && dictRoleCard.TryGetValue(id, out item))
        {
            return item;
        }
        Debug.LogError("RoleCard.getRoleCardInfo 没有找到ID:" + id);
        return null;
    }

    /// <summary>
    /// 按刷新概率(分子/分母)随机一张人物卡
    /// </summary>
    public RoleCardItem RandRoleCard()
    {
        if (listRoleCard.Count == 0)
        {
            Debug.LogError("RoleCard.RandRoleCard 人物卡配置为空");
            return null;
        }
        float total = 0f;
        foreach (RoleCardItem item in listRoleCard)
        {
            total += Prob(item);
        }
        if (total <= 0f)
        {
            return listRoleCard[Random.Range(0, listRoleCard.Count)];
        }
        float value = Random.Range(0f, total);
        foreach (RoleCardItem item in listRoleCard)
        {
            value -= Prob(item);
            if (value < 0f)
            {
                return item;
            }
        }
        return listRoleCard[listRoleCard.Count - 1];
    }

    /// <summary>
    /// 刷新概率
    /// </summary>
    private static float Prob(RoleCardItem item)
    {
        return item.probDenominator > 0 ? item.probNumerator * 1f / item.probDenominator : 0f;
    }

    /// <summary>
    /// 卡包页签: 全部, 或者 roleType 等于页签值的人物卡
    /// </summary>
    public List<RoleCardItem> GetRoleListByType(GameCardType type)
    {
        List<RoleCardItem> list = new List<RoleCardItem>();
        foreach (RoleCardItem item in listRoleCard)
        {
            if (type == GameCardType.RoleAll || item.roleType == (int)type)
            {
                list.Add(item);
            }
        }
        return list;
    }

    public RoleCardProb GetProbByRoleCardId(string id)
    {
        RoleCardItem item;
        if (id != null && dictRoleCard.TryGetValue(id, out item))
        {
            return new RoleCardProb(item.probNumerator, item.probDenominator);
        }
        return null;
    }
}

public class RoleCardItem
{
    public string ID;
    public int probNumerator;
    public int probDenominator;
    public string name;
    public string cardBgSpriteName;
    public string roleIconSpriteName;
    public int roleType;
    public string roleName;
    public string roleTitle;
    public int forceValue;
    public int magicValue;
    public int wisdomValue;
    public string SmothMoveroleIconSpriteAltas;

    public RoleCardItem(RoleCardData data)
    {
        ID = data.ID;
        probNumerator = data.probNumerator;
        probDenominator = data.probDenominator;
        name = data.name;
        cardBgSpriteName = data.cardBgSpriteName;
        roleIconSpriteName = data.roleIconSpriteName;
        roleType = data.roleType;
        roleName = data.roleName;
        roleTitle = data.roleTitle;
        forceValue = data.forceValue;
        magicValue = data.magicValue;
        wisdomValue = data.wisdomValue;
        SmothMoveroleIconSpriteAltas = data.SmothMoveroleIconSpriteAltas;
    }
}

/// <summary>
/// 人物卡刷新概率
/// </summary>
public class RoleCardProb
{
    public int probNumerator;
    public int probDenominator;

    public RoleCardProb(int numerator, int denominator)
    {
        probNumerator = numerator;
        probDenominator = denominator;
    }
}
