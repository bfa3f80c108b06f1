using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 字卡配置(ZiCardConfig.xml)
/// </summary>
public class ZiCard
{
    private static ZiCard instance;

    private List<WordCardItem> listZiCard = new List<WordCardItem>();
    private Dictionary<string, WordCardItem> dictZiCard = new Dictionary<string, WordCardItem>();

    private ZiCard()
    {
    }

    public static ZiCard Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ZiCard();
            }
            return instance;
        }
    }

    public void loadData(List<WordCardData> p_list)
    {
        listZiCard.Clear();
        dictZiCard.Clear();
        foreach (WordCardData data in p_list)
        {
            if (dictZiCard.ContainsKey(data.ID))
            {
                Debug.LogError("ZiCard 重复ID:" + data.ID);
                continue;
            }
            WordCardItem item = new WordCardItem(data);
            listZiCard.Add(item);
            dictZiCard.Add(data.ID, item);
        }
    }

    /// <summary>
    /// 根据字卡ID取字卡, 没有则返回null
    /// </summary>
    public WordCardItem getZiCardInfo(string id)
    {
        WordCardItem item;
        if (id != null && dictZiCard.TryGetValue(id, out item))
        {
            return item;
        }
        Debug.LogError("ZiCard.getZiCardInfo 没有找到ID:" + id);
        return null;
    }

    /// <summary>
    /// 根据字的图片名取字卡, 没有则返回null
    /// </summary>
    public WordCardItem GetZiCardInfoByWordSpriteName(string sprite_name)
    {
        foreach (WordCardItem item in listZiCard)
        {
            if (item.wordSpriteName == sprite_name)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 卡包页签: 全部, 或者 type 等于页签值的字卡
    /// </summary>
    public List<WordCardItem> GetZiCardListByType(GameCardType type)
    {
        List<WordCardItem> list = new List<WordCardItem>();
        foreach (WordCardItem item in listZiCard)
        {
            if (type == GameCardType.WordAll || item.type == (int)type)
            {
                list.Add(item);
            }
        }
        return list;
    }
}

public class WordCardItem
{
    public string ID;
    public string name;
    public string pinYing;
    public int type;
    public string cardBgSpriteName;
    public string wordSpriteName;
    public string wordBrotherSpriteName;
    public string wordDescSpriteName;
    public string wordEntitySpriteName;
    public string leftDesc;
    public string rightDesc;
    public string combineWordIsLeft;
    public string combineWord1;
    public string combineWord2;
    public string combineWordAudio;
    public bool isPolyphone;            // 多音字

    public WordCardItem(WordCardData data)
    {
        ID = data.ID;
        name = data.name;
        pinYing = data.pingYing;
        type = data.type;
        cardBgSpriteName = data.cardBgSpriteName;
        wordSpriteName = data.wordSpriteName;
        wordBrotherSpriteName = data.wordBrotherSpriteName;
        wordDescSpriteName = data.wordDescSpriteName;
        wordEntitySpriteName = data.wordEntitySpriteName;
        leftDesc = data.leftDesc;
        rightDesc = data.rightDesc;
        combineWordIsLeft = data.combineWordIsLeft;
        combineWord1 = data.combineWord1;
        combineWord2 = data.combineWord2;
        combineWordAudio = data.combineWordAudio;
        isPolyphone = data.isPolyphone == "1" || string.Equals(data.isPolyphone, "true", System.StringComparison.OrdinalIgnoreCase);
    }
}
