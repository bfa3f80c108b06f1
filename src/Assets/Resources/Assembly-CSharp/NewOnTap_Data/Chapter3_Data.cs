/*
 * Builds and caches the ordered list of eighteen ChapterEventData entries for chapter 3, using
 * three kinds of setup: SetAsideData, SetSinglePersonData and SetClickWordData. GetData builds the
 * list on first use through SetData and then returns the same cached instance each time. Unlike
 * chapters 38 to 41, list order here does not follow the numbers in the event ids, and some ids
 * carry two comma-separated values.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter3_Data
{
	/// <summary>
	/// Null until SetData runs, then shared by every GetData caller.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// Builds the list only while the cache is null, then returns the same list on every call.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (Chapter3_Data.EventDataList == null)
		{
			Chapter3_Data.SetData();
		}
		return Chapter3_Data.EventDataList;
	}

	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// Aside entries take only two strings, an event id and a key, with no speaker or fourth
		// value.
		chapterEventData.SetAsideData("c03-01", "Aside01");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		// string.Empty is passed where later chapters give a speaker name, and the fourth string
		// names the figure instead.
		chapterEventData2.SetSinglePersonData("c03-02", "WuKongSpeak", string.Empty, "WuKong");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		ClickWordData data = new ClickWordData("ren_03_Zi", string.Empty, "renZiFinger", "0,0,2,2");
		// This click-word id joins two real event ids, "c03-03" and "c03-17", where other steps
		// start with the literal text "NULL".
		chapterEventData3.SetClickWordData("c03-03,c03-17", data, "renZi");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		chapterEventData4.SetSinglePersonData("c03-04", "4_1", string.Empty, "SmallMonkey");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c03-05", "4_2", string.Empty, "WuKong");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		data = new ClickWordData("wang_03_Zi", string.Empty, "wangZiFinger", "0,0,2,2");
		chapterEventData6.SetClickWordData("c03-06,c03-19", data, "wangZi");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c03-07", "6_1", string.Empty, "HSMW");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		data = new ClickWordData("da_03_Zi", string.Empty, "Finger", "0,0,2,2");
		// The ids here are out of numeric order. This entry, "NULL,c03-20", sits at index 7,
		// before "c03-08" at index 8.
		chapterEventData8.SetClickWordData("NULL,c03-20", data, "6_1_1");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c03-08", "6_2", string.Empty, "wk shant");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c03-09", "6_3", string.Empty, "wk shant");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		chapterEventData11.SetSinglePersonData("c03-10", "6_4", string.Empty, "HSMW");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		data = new ClickWordData("dao_03_Zi", string.Empty, "Finger", "0,0,2,2");
		chapterEventData12.SetClickWordData("NULL,c03-22", data, "6_5");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		// Although its id is "c03-29", this aside lands at index 12, between "NULL,c03-22" and
		// "c03-12,c03-13", because position comes only from the Add order.
		chapterEventData13.SetAsideData("c03-29", "Aside02");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		// A single-speaker entry can also carry two comma-joined ids.
		chapterEventData14.SetSinglePersonData("c03-12,c03-13", "OldMonkeySpeak", string.Empty, "OldMonkey");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		data = new ClickWordData("long_03_Zi", string.Empty, "longZiFinger", "0,0,2,2");
		chapterEventData15.SetClickWordData("NULL,c03-18", data, "longZi");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetAsideData("c03-14", "Aside03");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		// This is the only step in this chapter that passes "2,2,2,2". The other click-word steps
		// pass "0,0,2,2".
		data = new ClickWordData("xiao_03_Zi", string.Empty, "xiaoZiFinger", "2,2,2,2");
		chapterEventData17.SetClickWordData("c03-15,c03-21", data, "xiaoZi");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetAsideData("c03-16", "ddjgb");
		// The list is created after all eighteen entries are configured, and each Add below
		// appends them in construction order.
		Chapter3_Data.EventDataList = new List<ChapterEventData>();
		Chapter3_Data.EventDataList.Add(chapterEventData);
		Chapter3_Data.EventDataList.Add(chapterEventData2);
		Chapter3_Data.EventDataList.Add(chapterEventData3);
		Chapter3_Data.EventDataList.Add(chapterEventData4);
		Chapter3_Data.EventDataList.Add(chapterEventData5);
		Chapter3_Data.EventDataList.Add(chapterEventData6);
		Chapter3_Data.EventDataList.Add(chapterEventData7);
		Chapter3_Data.EventDataList.Add(chapterEventData8);
		Chapter3_Data.EventDataList.Add(chapterEventData9);
		Chapter3_Data.EventDataList.Add(chapterEventData10);
		Chapter3_Data.EventDataList.Add(chapterEventData11);
		Chapter3_Data.EventDataList.Add(chapterEventData12);
		Chapter3_Data.EventDataList.Add(chapterEventData13);
		Chapter3_Data.EventDataList.Add(chapterEventData14);
		Chapter3_Data.EventDataList.Add(chapterEventData15);
		Chapter3_Data.EventDataList.Add(chapterEventData16);
		Chapter3_Data.EventDataList.Add(chapterEventData17);
		Chapter3_Data.EventDataList.Add(chapterEventData18);
	}
}
