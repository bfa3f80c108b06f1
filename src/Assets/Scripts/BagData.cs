/*
 * Keeps two static hero tables built from records of the form "id,isOpened,isChoosed,isCanOpen".
 * dicSixHeros is keyed by each record's position in its input array, and dicAllHeros is keyed by
 * hero id. The Init methods split each record and upsert it through the Add methods, and
 * getSixHeros/getBagHeros write the tables back in the same format joined by ";". CheckRepetition
 * keeps the bag free of any id that sits in a slot, and it runs after every bag load and before
 * every bag export.
 */
using UnityEngine;
using Eb;
using System.Collections.Generic;
using System;

public class BagHeroData
{
    /// <summary>
    /// One hero record; its four ints follow the order of the four comma-separated fields in the
    /// stored string.
    /// </summary>
    public class BagHero
    {
        public int id;
        public int isOpened;
        public int isChoosed;
        public int isCanOpen;

        public BagHero(int _id,int is_opened ,int is_choosed , int is_canopen)
        {
            id = _id;
            isOpened = is_opened;
            isChoosed = is_choosed;
            isCanOpen = is_canopen;
        }
    }

    /// <summary>
    /// Slot table keyed by the slot index turned into a string ("0", "1", ...), not by hero id.
    /// </summary>
    public static Dictionary<string, BagHero> dicSixHeros = new Dictionary<string, BagHero>();
    /// <summary>
    /// Bag table keyed by hero id as a string, so it holds at most one entry per id.
    /// </summary>
    public static Dictionary<string, BagHero> dicAllHeros = new Dictionary<string, BagHero>();

    /// <summary>
    /// A record with fewer than four fields or a non-numeric field throws. The exception is logged
    /// and ends the loop, and the records before it stay stored.
    /// </summary>
    public static void InitSixHeros(string[] hero_data)
    {
        try
        {
            for (int i = 0; i < hero_data.Length; i++)
            {
                string[] str_arr = hero_data[i].Split(',');
                BagHero info = new BagHero(Convert.ToInt32(str_arr[0]), Convert.ToInt32(str_arr[1]), Convert.ToInt32(str_arr[2]), Convert.ToInt32(str_arr[3]));
                AddSixHeros(i, info);
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError("CEtClientLostCity::InitHero 报错:" + ex.Message);
        }
    }

    /// <summary>
    /// A new slot stores a copy of hero_info, so later changes to the caller's object don't reach
    /// the table. An existing slot has all four fields overwritten in place, id included.
    /// </summary>
    public static void AddSixHeros(int key, BagHeroData.BagHero hero_info)
    {
        if (!dicSixHeros.ContainsKey(key.ToString()))
        {
            BagHero back_hero_info = new BagHero(hero_info.id, hero_info.isOpened, hero_info.isChoosed, hero_info.isCanOpen);
            dicSixHeros.Add(key.ToString(), back_hero_info);
        }
        else
        {
            BagHero temp_hero = null;
            if (dicSixHeros.TryGetValue(key.ToString(), out temp_hero))
            {
                temp_hero.id = hero_info.id;
                temp_hero.isOpened = hero_info.isOpened;
                temp_hero.isChoosed = hero_info.isChoosed;
				temp_hero.isCanOpen = hero_info.isCanOpen;
            }
        }
    }
   
    /// <summary>
    /// Id 0 is ignored. An existing entry keeps its id, which already matches the key, and only its
    /// three flags are updated.
    /// </summary>
    public static void AddBagHeros(BagHero hero_info)
    {
        if (hero_info.id == 0)
            return;
        if (!dicAllHeros.ContainsKey(hero_info.id.ToString()))
        {
            BagHero back_hero_info = new BagHero(hero_info.id, hero_info.isOpened, hero_info.isChoosed, hero_info.isCanOpen);
            dicAllHeros.Add(hero_info.id.ToString(), back_hero_info);
        }
        else
        {
            BagHero temp_hero = null;
            if (dicAllHeros.TryGetValue(hero_info.id.ToString(), out temp_hero))
            {
                temp_hero.isOpened = hero_info.isOpened;
                temp_hero.isChoosed = hero_info.isChoosed;
			    temp_hero.isCanOpen = hero_info.isCanOpen;
            }
        }
    }

    public static void RemoveBagHeroItem(string key)
    {
        if (dicAllHeros.ContainsKey(key))
        {
            dicAllHeros.Remove(key);
        }
    }

    /// <summary>
    /// Example: slots hold ids 3 and 7 and the bag holds 3, 5 and 7, so afterwards the bag keeps
    /// only 5.
    /// </summary>
    public static void CheckRepetition()
    {
        foreach (var item in dicSixHeros)
        {
            if (dicAllHeros.ContainsKey(item.Value.id.ToString()))
            {
                dicAllHeros.Remove(item.Value.id.ToString());
            }
        }
    }
    public static void InitBagHeros(string[] hero_data)
    {
        // An empty array or an empty first record counts as no bag data, and both tables are left
        // untouched.
        if (hero_data.Length == 0 || string.IsNullOrEmpty(hero_data[0]))
            return;
        try
        {
            foreach (var item in hero_data)
            {
                string[] str_arr = item.Split(',');
                BagHero info = new BagHero(Convert.ToInt32(str_arr[0]), Convert.ToInt32(str_arr[1]), Convert.ToInt32(str_arr[2]), Convert.ToInt32(str_arr[3]));
                AddBagHeros(info);
            }
            // Runs after all records are added, so slot heroes loaded earlier are pruned from the
            // freshly filled bag.
            CheckRepetition();
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError("CEtClientLostCity::InitHero 报错:" + ex.Message);
        }
    }

    public static string getSixHeros()
    {
        System.Text.StringBuilder back_str = new System.Text.StringBuilder();
        int index = 0;
        foreach (var item in dicSixHeros)
        {
            back_str.Append(item.Value.id).Append(",").Append(item.Value.isOpened).Append(",").Append(item.Value.isChoosed).Append(",").Append(item.Value.isCanOpen);
            index++;
            // The counter puts ";" only between entries. Two slots give "3,1,0,1;7,1,1,1", and no
            // slots give an empty string.
            if (index <= dicSixHeros.Count - 1)
            {
                back_str.Append(";");
            }
        }
        return back_str.ToString();
    }

    public static string getBagHeros()
    {
        System.Text.StringBuilder back_str = new System.Text.StringBuilder();
        int index = 0;
        CheckRepetition();
        foreach (var item in dicAllHeros)
        {
            back_str.Append(item.Value.id).Append(",").Append(item.Value.isOpened).Append(",").Append(item.Value.isChoosed).Append(",").Append(item.Value.isCanOpen);
            index++;
            if (index <= dicAllHeros.Count - 1)
            {
                back_str.Append(";");
            }
        }
        return back_str.ToString();
    }

    public static void release()
    {
        if (dicSixHeros == null)
        {
            Debug.LogError("dictZiCard == null");
        }
        // The keys are copied into a list first, so the dictionary is not changed while its key
        // collection is being enumerated.
        var tempKeyList = new List<string>(dicSixHeros.Keys);
        foreach (var item in tempKeyList)
        {
            dicSixHeros[item] = null;
        }
        tempKeyList = new List<string>(dicAllHeros.Keys);
        foreach (var item in tempKeyList)
        {
            dicAllHeros[item] = null;
        }

        dicSixHeros.Clear();
        dicAllHeros.Clear();
    }
}
