/*
 * Singleton store for big-map entries. loadData rebuilds two views from the same BigMapItem
 * objects: a private dictionary grouping entries by ID, and the public MapInfo list in input
 * order. Each input entry is wrapped once, so changing an item's Status through MapInfo is also
 * seen through the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

public class MainLineBigMapConfig
{
	public List<BigMapItem> MapInfo;

	private static MainLineBigMapConfig instance;
	/// <summary>
	/// 地图配置
	/// </summary>
	private Dictionary<int, List<BigMapItem>> dictMainLineBigMapItem = new Dictionary<int, List<BigMapItem>>();
	public static MainLineBigMapConfig Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new MainLineBigMapConfig();
			}
			return instance;
		}

	}

	public void loadData(List<BigMapItemData> p_list)
	{
		if (dictMainLineBigMapItem == null)
		{
			dictMainLineBigMapItem = new Dictionary<int, List<BigMapItem>>();
		}
		// Both collections are cleared before reading p_list, so a null list (which makes the
		// foreach throw) leaves them empty.
		dictMainLineBigMapItem.Clear();
		if (MapInfo == null)
		{
			MapInfo = new List<BigMapItem>();
		}
		MapInfo.Clear();
		List<BigMapItem> tmpList = null;
		foreach (BigMapItemData data in p_list)
		{
			// Entries with the same ID are appended to one list. For example, IDs 1, 2, 1 give {1:
			// [a, c], 2: [b]} and MapInfo [a, b, c].
			if (dictMainLineBigMapItem.ContainsKey(data.ID))
			{
				if (dictMainLineBigMapItem.TryGetValue(data.ID, out tmpList))
				{
					BigMapItem item = new BigMapItem(data);
					tmpList.Add(item);


					MapInfo.Add(item);
				}
			}
			else
			{

				tmpList = new List<BigMapItem>();

				BigMapItem item = new BigMapItem(data);
				tmpList.Add(item);
				dictMainLineBigMapItem.Add(data.ID, tmpList);
				MapInfo.Add(item);

			}
			tmpList = null;

		}
	}
}
public class BigMapItem
{
	public int ID;
	public string IconSpriteName;
	public bool Status;

	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="data"></param>
	public BigMapItem(BigMapItemData data)
	{
		ID = data.ID;
		IconSpriteName = data.IconSpriteName;
		Status = data.Status;
	}


}

public struct BigMapItemData
{
	[XmlAttribute("ID")]
	public int ID;
	[XmlAttribute("IconSpriteName")]
	public string IconSpriteName;
	[XmlAttribute("Status")]
	public bool Status;

	/// <summary>
	/// Field-by-field copy constructor for the struct.
	/// </summary>
	public BigMapItemData(BigMapItemData data)
	{
		ID = data.ID;
		IconSpriteName = data.IconSpriteName;
		Status = data.Status;
	}
}
