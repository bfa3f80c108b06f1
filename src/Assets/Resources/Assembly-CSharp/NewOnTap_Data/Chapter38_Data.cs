/*
 * Builds the ordered list of thirty ChapterEventData entries for chapter 38 the first time it is
 * asked for, then hands that same list to every caller. GetData checks the static cache and runs
 * SetData only while the cache is null. SetData first configures every entry, either as a
 * single-speaker line through SetSinglePersonData or as a click-word step through SetClickWordData
 * with a ClickWordData. Only after that does it create the list and append the entries in
 * construction order, so index 0 holds "c38-01" and index 29 holds "c38-30".
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter38_Data
{
	/// <summary>
	/// Shared cache for this chapter. It is null until SetData first runs, and after that it holds
	/// the one list that GetData returns.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// Lazy accessor. The first call fills the cache, and every later call returns the same List
	/// instance, so an entry that one caller changes or removes is seen by all later callers.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		// Once SetData has assigned the field, nothing in this class sets it back to null, so
		// GetData runs SetData at most once on its own.
		if (Chapter38_Data.EventDataList == null)
		{
			Chapter38_Data.SetData();
		}
		return Chapter38_Data.EventDataList;
	}

	/// <summary>
	/// Rebuilds the whole chapter every time it is called. It creates new entries and a new list
	/// and overwrites the cache. Callers that kept the old list keep the old objects, while GetData
	/// returns the new ones.
	/// </summary>
	public static void SetData()
	{
		// Each entry is a fresh ChapterEventData configured by one Set call. Single-speaker
		// entries pass an event id, a line key, a speaker name and a fourth string, all exactly as
		// written here.
		ChapterEventData chapterEventData = new ChapterEventData();
		chapterEventData.SetSinglePersonData("c38-01", "MoWangSpeak1", "MoWang", "Bone 9");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetSinglePersonData("c38-02", "XiaoYaoSpeak1", "XiaoYao", "Bone 6");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		// In a click-word entry, the id argument is the literal text "NULL" joined to the event id
		// by a comma, for example "NULL,c38-03". It is a string, not a null reference.
		ClickWordData data = new ClickWordData("zhuo_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData3.SetClickWordData("NULL,c38-03", data, "Zhuo");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		chapterEventData4.SetSinglePersonData("c38-04", "MoWangSpeak2", "MoWang", "Bone 12");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c38-05", "MoWangSpeak3", "MoWang", "Bone 3");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c38-06", "MonkeySpeak1", "Monkey", "Bone 17");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c38-07", "MoWangSpeak4", "MoWang", "Bone 6");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		chapterEventData8.SetSinglePersonData("c38-08", "MoWangSpeak5", "MoWang", "Bone 10");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c38-09", "MonkeySpeak2", "Monkey", "Bone 17");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c38-10", "MonkeySpeak3", "Monkey", "Bone 14");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		// The variable `data` is reused, but `new` creates a separate ClickWordData for each step.
		// Reassigning it here does not change the object already passed to chapterEventData3.
		data = new ClickWordData("nai_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData11.SetClickWordData("NULL,c38-11", data, "Nai");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c38-12", "NaiNaiSpeak1", "NaiNai", "Bone 8");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c38-13", "MonkeySpeak4", "Monkey", "Bone 15");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c38-14", "NaiNaiSpeak2", "NaiNai", "Bone 8");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		data = new ClickWordData("jiao_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData15.SetClickWordData("NULL,c38-15", data, "Jiao");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c38-16", "MonkeySpeak5", "Monkey", "Bone 17");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c38-17", "NaiNaiSpeak3", "NaiNai", "Bone 8");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		data = new ClickWordData("dang_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData18.SetClickWordData("NULL,c38-18", data, "Dang");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c38-19", "MonkeySpeak6", "Monkey", "Bone 7");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		chapterEventData20.SetSinglePersonData("c38-20", "NaiNaiSpeak4", "NaiNai", "Bone 8");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c38-21", "MonkeySpeak7", "Monkey", "Bone 15");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		// c38-22 is built from the same arguments as c38-18 ("dang_38_Zi" and "Dang"). The two
		// stay separate entries, at indices 17 and 21, and each has its own ClickWordData object.
		data = new ClickWordData("dang_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData22.SetClickWordData("NULL,c38-22", data, "Dang");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c38-23", "MonkeySpeak8", "Monkey", "Bone 15");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c38-24", "NaiNaiSpeak5", "NaiNai", "Bone 13");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c38-25", "MonkeySpeak9", "Monkey", "Bone 19");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		chapterEventData26.SetSinglePersonData("c38-26", "NaiNaiSpeak6", "NaiNai", "Bone 8");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c38-27", "MonkeySpeak10", "Monkey", "Bone 20");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		data = new ClickWordData("yong_38_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData28.SetClickWordData("NULL,c38-28", data, "Yong");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c38-29", "MonkeySpeak11", "Monkey", "Bone 20");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		chapterEventData30.SetSinglePersonData("c38-30", "MonkeySpeak12", "Monkey", "Bone 20");
		// The list is created only after all thirty entries are configured. On a first run, if any
		// earlier Set call throws, the field is still null, so the next GetData call tries SetData
		// again.
		Chapter38_Data.EventDataList = new List<ChapterEventData>();
		// The order of these Add calls fixes the list order. An entry that is configured but never
		// added does not reach callers, and an entry added twice appears twice.
		Chapter38_Data.EventDataList.Add(chapterEventData);
		Chapter38_Data.EventDataList.Add(chapterEventData2);
		Chapter38_Data.EventDataList.Add(chapterEventData3);
		Chapter38_Data.EventDataList.Add(chapterEventData4);
		Chapter38_Data.EventDataList.Add(chapterEventData5);
		Chapter38_Data.EventDataList.Add(chapterEventData6);
		Chapter38_Data.EventDataList.Add(chapterEventData7);
		Chapter38_Data.EventDataList.Add(chapterEventData8);
		Chapter38_Data.EventDataList.Add(chapterEventData9);
		Chapter38_Data.EventDataList.Add(chapterEventData10);
		Chapter38_Data.EventDataList.Add(chapterEventData11);
		Chapter38_Data.EventDataList.Add(chapterEventData12);
		Chapter38_Data.EventDataList.Add(chapterEventData13);
		Chapter38_Data.EventDataList.Add(chapterEventData14);
		Chapter38_Data.EventDataList.Add(chapterEventData15);
		Chapter38_Data.EventDataList.Add(chapterEventData16);
		Chapter38_Data.EventDataList.Add(chapterEventData17);
		Chapter38_Data.EventDataList.Add(chapterEventData18);
		Chapter38_Data.EventDataList.Add(chapterEventData19);
		Chapter38_Data.EventDataList.Add(chapterEventData20);
		Chapter38_Data.EventDataList.Add(chapterEventData21);
		Chapter38_Data.EventDataList.Add(chapterEventData22);
		Chapter38_Data.EventDataList.Add(chapterEventData23);
		Chapter38_Data.EventDataList.Add(chapterEventData24);
		Chapter38_Data.EventDataList.Add(chapterEventData25);
		Chapter38_Data.EventDataList.Add(chapterEventData26);
		Chapter38_Data.EventDataList.Add(chapterEventData27);
		Chapter38_Data.EventDataList.Add(chapterEventData28);
		Chapter38_Data.EventDataList.Add(chapterEventData29);
		// After this line the list holds thirty entries. The six click-word steps sit at indices
		// 2, 10, 14, 17, 21 and 27.
		Chapter38_Data.EventDataList.Add(chapterEventData30);
	}
}
