/*
 * Singleton registry of heroes keyed by hero ID. It is filled either by loadData from a HeroData
 * list or by GetData parsing an XML string of HeroData elements. Both paths clear the dictionary
 * first, log an error for a repeated ID and keep the first entry. Queries filter on the integer
 * flags IsChoosed, IsCanOpen and IsOpened (compared against 0 and 1) and return the stored
 * HeroItem objects themselves. GetHeroByBecomeHeroID also rewrites those flags on the items it
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class Heros  {
	private static Heros instance;
	/// <summary>
	/// 与源数据保持键值一致
	/// </summary>
	public Dictionary<string,HeroItem>  dicHeros = new Dictionary<string, HeroItem>();
	
	private Heros()
	{
		
	}
	
	public static Heros Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Heros();
			}
			return instance;
		}
		
	}
	
	public void loadData(List<HeroData> p_list)
	{
		// p_list must not be null; the foreach would throw after the dictionary has been cleared.
		if (dicHeros == null)
		{
			dicHeros = new Dictionary<string, HeroItem>();
		}
		dicHeros.Clear();
		foreach (HeroData data in p_list)
		{
			if (!dicHeros.ContainsKey(data.ID))
			{
				HeroItem item = new HeroItem(data);
				
				dicHeros.Add(data.ID, item);
			}
			else
			{
				Debug.LogError("录入数据ID重复");
			}
			
		}
		
	}
	public void GetData(string config_data)
	{
		// Clears before parsing, so a parse failure partway leaves only the heroes read so far.
		dicHeros.Clear();
		XmlDocument xmlDOC = new XmlDocument();
		
		
		xmlDOC.LoadXml(config_data);
		// The root element must be ArrayOfHeroData; otherwise root is null and the next line
		// throws.
		XmlNode root = xmlDOC.SelectSingleNode("ArrayOfHeroData");
		XmlNodeList nodes = root.SelectNodes("HeroData");
		foreach (XmlElement element in nodes)
		{
			string _id = element.GetAttribute("ID");
			string _atlasName = element.GetAttribute("AtlasName");
			string _spriteName = element.GetAttribute("SpriteName");
			string _name = element.GetAttribute("Name");
			// GetAttribute returns an empty string for a missing attribute, and Convert.ToInt32
			// throws a FormatException on that. IsChoosed, IsCanOpen and IsOpened must therefore
			// be present as integers on every element.
			int _isChossed = System.Convert.ToInt32(element.GetAttribute("IsChoosed"));
			int _isCanOpen = System.Convert.ToInt32(element.GetAttribute("IsCanOpen"));
			int _isOpened = System.Convert.ToInt32(element.GetAttribute("IsOpened"));
			string _becomeHeroID = element.GetAttribute("BecomeHeroID");
			
			HeroData _data;
			_data = new HeroData();
			_data.ID = _id;
			_data.AtlasName = _atlasName;
			_data.SpriteName = _spriteName;
			_data.Name = _name;
			_data.IsChoosed = _isChossed;
			_data.IsCanOpen = _isCanOpen;
			_data.IsOpened = _isOpened;
			_data.BecomeHeroID = _becomeHeroID;
			
			AddToDic(_data);
		}
		
	}
	/// <summary>
	/// 加入到字典当中
	/// </summary>
	/// <param name="data"></param>
	private void AddToDic(HeroData data)
	{
		if (!dicHeros.ContainsKey(data.ID))
		{
			HeroItem item = new HeroItem(data);
			dicHeros.Add(data.ID, item);
			item = null;
		}
		else
		{
			Debug.LogError("录入数据ID重复");
		}
	}
	/// <summary>
	/// 根据ID 获取英雄Item
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public HeroItem getHeroItemByID(string id)
	{
		// Scans the keys for an equal one, which gives the same result as a direct lookup; returns
		// null when no hero has this id.
		HeroItem item = null;
		foreach (var kvp in dicHeros)
		{
			if (kvp.Key.Equals(id))
			{
				if (dicHeros.TryGetValue(kvp.Key, out item))
				{ }
				return item;
				
			}
		}
		return item;
	}
	/// <summary>
	/// 遍历字典获得 原始列表
	/// </summary>
	/// <param name="become_hero_id"></param>
	/// <returns></returns>
	public List<HeroItem> GetHeroByBecomeHeroID(string[] become_hero_id)
	{
		// Each input string is split on ',' and only its first part is compared with a hero's
		// BecomeHeroID. Heroes whose BecomeHeroID is "0", "18", "11", "9" or "8" never match. A
		// hero matching several input strings is added once per match; for example, ["5,a", "5"]
		// adds the hero with BecomeHeroID "5" twice.
		List<HeroItem> _heros = new List<HeroItem>();
		
		foreach (var kvp in dicHeros)
		{
			HeroItem item = null;
			if (dicHeros.ContainsKey(kvp.Key) && !kvp.Value.BecomeHeroID.Equals("0"))
			{
				for (int i = 0; i < become_hero_id.Length; i++)
				{
					string[] str = become_hero_id[i].Split(',');
					
					if (kvp.Value.BecomeHeroID.Equals(str[0]) && kvp.Value.BecomeHeroID != "18" && kvp.Value.BecomeHeroID != "11" && kvp.Value.BecomeHeroID != "9" && kvp.Value.BecomeHeroID != "8")
					{
						// Changes the stored item, so later calls to getHeroByNotChoose and
						// getHeroByIsChoosed see the hero as opened, not openable and not chosen.
						kvp.Value.IsOpened = 1;
						kvp.Value.IsCanOpen = 0;
						kvp.Value.IsChoosed = 0;
						if (dicHeros.TryGetValue(kvp.Key, out item))
						{ }
						_heros.Add(item);
						
						
					}
				}
			}
		}
		return _heros;
	}
	/// <summary>
	/// 获取未选择的英雄
	/// </summary>
	/// <returns></returns>
	public List<HeroItem> getHeroByNotChoose()
	{
		List<HeroItem> _heros = new List<HeroItem>();
		foreach (var kvp in dicHeros)
		{
			if (dicHeros.ContainsKey(kvp.Key))
			{
				HeroItem item = null;
				// Requires not chosen and opened; IsCanOpen is not checked.
				if (kvp.Value.IsChoosed == 0 && kvp.Value.IsOpened == 1)
				{
					
					if (dicHeros.TryGetValue(kvp.Key, out item))
					{ }
					_heros.Add(item);
				}
			}
		}
		return _heros;
	}
	/// <summary>
	/// 获得英雄总数
	/// </summary>
	/// <returns></returns>
	public List<HeroItem> getTotalHeros()
	{
		// Returns every stored hero in dictionary enumeration order as a list; the caller takes
		// Count for the total.
		List<HeroItem> _heros = new List<HeroItem>();
		foreach (var kvp in dicHeros)
		{
			if (dicHeros.ContainsKey(kvp.Key))
			{
				HeroItem item = null;
				
				if (dicHeros.TryGetValue(kvp.Key, out item))
				{ }
				
				_heros.Add(item);
				
			}
		}
		return _heros;
	}
	/// <summary>
	///获得被选择的英雄
	/// </summary>
	/// <returns></returns>
	public List<HeroItem> getHeroByIsChoosed()
	{
		List<HeroItem> _heros = new List<HeroItem>();
		foreach (var kvp in dicHeros)
		{
			if (dicHeros.ContainsKey(kvp.Key))
			{
				HeroItem item = null;
				// All three flags must be 1 for a hero to count as chosen.
				if (kvp.Value.IsChoosed == 1 && kvp.Value.IsCanOpen == 1 && kvp.Value.IsOpened == 1)
				{
					if (dicHeros.TryGetValue(kvp.Key, out item))
					{ }
					_heros.Add(item);
				}
			}
		}
		// Logs the result count as a warning on every call.
		Debug.LogWarning("_heros.Count :　" + _heros.Count);
		return _heros;
	}
}

public class HeroItem
{
	public string ID;
	public string AtlasName;
	public string SpriteName;
	public string Name;
	public int IsChoosed;
	public int IsCanOpen;
	public int IsOpened;

	public string BecomeHeroID;
	/// <summary>
	/// Copies every HeroData field; the three flags stay ints rather than being converted to bools.
	/// </summary>
	public HeroItem(HeroData data)
	{
		ID = data.ID;
		AtlasName = data.AtlasName;
		SpriteName = data.SpriteName;
		Name = data.Name;
		IsChoosed = data.IsChoosed;
		IsCanOpen = data.IsCanOpen;
		IsOpened = data.IsOpened;
		BecomeHeroID = data.BecomeHeroID;

	}
}
