/*
 * Static store of the player's owned word cards and role cards, keyed by card id. Word cards are
 * added per chapter through MainLineChapter or one at a time. Role cards are loaded from
 * "id,count" strings and written back out by GetRoleCard, and release empties both dictionaries.
 * Both add methods skip creating a new entry when the id is already present.
 */
using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;
public class BagData
{
    public static Dictionary<string, BagZiCard> dictZiCard = new Dictionary<string, BagZiCard>();
	public static Dictionary<string, BagRoleCard> dictRoleCard = new Dictionary<string, BagRoleCard>();

	public static string cachedLotteryRoleId = string.Empty;

	public static void InitZiCard(int latestCompleteChapter)
	{
		// Chapters are 1-based and inclusive: latestCompleteChapter 3 adds chapters 1, 2 and 3,
		// and zero or less adds nothing.
		for (int chapter_index = 1; chapter_index <= latestCompleteChapter; chapter_index++) 
		{
			AddZiCard(chapter_index);
		}
	}

	/// <summary>
	/// Adds the zi card.
	/// </summary>
	/// <param name="chapter_id">Chapter_id.</param>
	public static void AddZiCard(int chapter_id)
	{
		List<string> zicardIds = MainLineChapter.Instance.GetZiCardIdsByChapterId(chapter_id);

		foreach(string zi_card_id in zicardIds)
		{
			AddZiCard(zi_card_id);
		}
	}

	/// <summary>
	/// Adds the zi card.
	/// </summary>
	/// <param name="zi_card_id">Zi card id.</param>
	public static void AddZiCard(string zi_card_id)
	{
		if(!dictZiCard.ContainsKey(zi_card_id))
		{
			BagZiCard ziCard = new BagZiCard(zi_card_id);
			dictZiCard.Add(zi_card_id, ziCard);
		}
	}

	public static void InitRoleCard(string[] role_card_info)
	{
        try
        {
            // Each entry is "id,count"; for example, "a,2" calls AddRoleCard("a") twice. The try
            // spans the whole loop, so the first malformed entry is logged and every entry after
            // it is skipped.
            foreach (string info in role_card_info)
            {
                string[] ss = info.Split(',');
                int amount = System.Convert.ToInt32(ss[1]);
                for (int i = 0; i < amount; i++)
                {
                    AddRoleCard(ss[0]);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("CEtClientBagMgr::InitRoleCard 报错:" + e.Message);
        }
	}

	public static void AddRoleCard(string role_card_id)
	{
		if(!dictRoleCard.ContainsKey(role_card_id))
		{
			BagRoleCard roleCard = new BagRoleCard(role_card_id);
			roleCard.amount = 1;
			dictRoleCard.Add(role_card_id, roleCard);
		}
		else
		{
			BagRoleCard roleCard=null;
			if(dictRoleCard.TryGetValue(role_card_id, out roleCard))
			{
                roleCard.amount = 1;
			}
		}
	}

    public static string GetRoleCard()
    {
        // Produces "id,amount" entries joined by ";" with no trailing separator: two cards give
        // "a,1;b,1", and an empty bag gives an empty string.
        StringBuilder builder = new StringBuilder();
        int index = 0;
        foreach (KeyValuePair<string, BagRoleCard> pair in dictRoleCard)
        {
            builder.Append(pair.Value.id).Append(",").Append(pair.Value.amount);
            index++;
            if (index < dictRoleCard.Count)
            {
                builder.Append(";");
            }
        }

        return builder.ToString();
    }

    public static void release()
    {
        if (dictZiCard == null)
        {
            Debug.LogError("dictZiCard == null");
        }
        // The keys are copied first because setting a value through the indexer while enumerating
        // Keys would invalidate the enumerator.
        List<string> listClone = new List<string>(dictZiCard.Keys);

        foreach (string id in listClone)
        {
            dictZiCard[id] = null;
        }
        listClone = new List<string>(dictRoleCard.Keys);
        foreach (string id in listClone)
        {
            dictRoleCard[id] = null;
        }
        dictRoleCard.Clear();
        dictZiCard.Clear();
    }

    /// <summary>
    /// Base for both card kinds; it holds only the id that also serves as the dictionary key.
    /// </summary>
    public class Card
    {
        public string id;

        public Card(string _id)
        {
            id = _id;
        }
    }
    /// <summary>
    /// 字的卡片
    /// </summary>
    public class BagZiCard : Card
    {
        public BagZiCard(string _id)
            : base(_id)
        {

        }
    }

    /// <summary>
    /// 人物卡片数据
    /// </summary>
    public class BagRoleCard : Card
    {
        public int amount;

        public BagRoleCard(string _id)
            : base(_id)
        {
            amount = 1;
        }
    }
}
