/*
 * Builds and caches the ordered list of thirty ChapterEventData entries for chapter 41. GetData
 * calls SetData only while the static cache is null and then returns that same list to every
 * caller. SetData configures each entry as a single-speaker line or a click-word step, then
 * creates the list and appends the entries in construction order, from "c41-01" at index 0 to
 * "c41-30" at index 29. Every click-word step in this chapter uses "Word_Hui_Image_3", where
 * chapters 38 to 40 use "Word_Hui_Image_1".
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter41_Data
{
	/// <summary>
	/// The static cache for this chapter. It is null before the first SetData, then holds the
	/// shared list.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// Lazily builds the list once. Each later call returns the same instance, so callers share one
	/// list and see each other's changes.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (Chapter41_Data.EventDataList == null)
		{
			// Reached only while the cache is null. After a successful build, GetData never calls
			// SetData again.
			Chapter41_Data.SetData();
		}
		return Chapter41_Data.EventDataList;
	}

	/// <summary>
	/// Each direct call builds new entries and a new list and swaps it into the cache. Lists
	/// obtained before the call are left as they were.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// The arguments are the event id, a line key, a speaker name and a fourth string. The
		// first two entries pass the same speaker and fourth string, "Mowang" and "Bone 9".
		chapterEventData.SetSinglePersonData("c41-01", "Mowangspeak1", "Mowang", "Bone 9");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetSinglePersonData("c41-02", "Mowangspeak2", "Mowang", "Bone 9");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c41-03", "Wukongspeak1", "Wukong", "Bone 7");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		// This is the first of six click-word steps. The id string is the literal text "NULL"
		// joined by a comma to the event id, and it is not a null reference.
		ClickWordData data = new ClickWordData("chao_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData4.SetClickWordData("NULL,c41-04", data, "chaozi");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c41-05", "Mowangspeak3", "Mowang", "Bone 9");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c41-06", "Wukongspeak2", "Wukong", "Bone 13");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c41-07", "Mowangspeak4", "Mowang", "Bone 8");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		// Fourth strings here include "jin1" and "baoxing" as well as the "Bone N" form, and all
		// are passed unchanged.
		chapterEventData8.SetSinglePersonData("c41-08", "Jinjiaospeak1", "Jinjiao", "jin1");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c41-09", "Mowangspeak5", "Mowang", "Bone 36");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		// The speaker is written in lower case, "yinjiao", unlike "Jinjiao" and "Wukong". Because
		// the strings are passed as written, this difference in case reaches ChapterEventData.
		chapterEventData10.SetSinglePersonData("c41-10", "Yinjiaospeak1", "yinjiao", "Bone 26");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		chapterEventData11.SetSinglePersonData("c41-11", "Xiaoyaospeak1", "xiaoyao", "baoxing");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c41-12", "Wukongspeak3", "Wukong", "Bone 18");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c41-13", "Yinjiaospeak2", "yinjiao", "Bone 12");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c41-14", "Wukongspeak4", "Wukong", "Bone 18");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetSinglePersonData("c41-15", "Jinjiaospeak2", "Jinjiao", "baoxing");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		// `data` now refers to a new ClickWordData. The one given to chapterEventData4 is a
		// separate object and stays as it was.
		data = new ClickWordData("zai_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData16.SetClickWordData("NULL,c41-16", data, "zaizi");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c41-17", "Wukongspeak5", "Wukong", "Bone 171");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c41-18", "Yinjiaospeak3", "yinjiao", "Bone 26");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c41-19", "Wukongspeak6", "Wukong", "Bone 171");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		data = new ClickWordData("mu_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData20.SetClickWordData("NULL,c41-20", data, "muzi");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c41-21", "Jinjiaospeak3", "Jinjiao", "baoxing");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c41-22", "Wukongspeak7", "Wukong", "Bone 171");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c41-23", "Wukongspeak8", "Wukong", "Bone 16");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		data = new ClickWordData("qi_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData24.SetClickWordData("NULL,c41-24", data, "qizi");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		// c41-24 and c41-25 are consecutive click-word steps, at indices 23 and 24, each with its
		// own ClickWordData.
		data = new ClickWordData("zhang_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData25.SetClickWordData("NULL,c41-25", data, "zhangzi");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		chapterEventData26.SetSinglePersonData("c41-26", "Wukongspeak9", "Wukong", "Bone 16");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c41-27", "Jinjiaospeak4", "Jinjiao", "Bone 42");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		chapterEventData28.SetSinglePersonData("c41-28", "Wukongspeak10", "Wukong", "Bone 16");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		data = new ClickWordData("mei_41_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData29.SetClickWordData("NULL,c41-29", data, "meizi");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		chapterEventData30.SetSinglePersonData("c41-30", "Wukongspeak11", "Wukong", "Bone 16");
		// The list is created only after all thirty entries are set up. On a first run, if any Set
		// call above throws, the cache stays null and the next GetData call retries.
		Chapter41_Data.EventDataList = new List<ChapterEventData>();
		// The Add order fixes each entry's index. The six click-word steps end up at indices 3,
		// 15, 19, 23, 24 and 28.
		Chapter41_Data.EventDataList.Add(chapterEventData);
		Chapter41_Data.EventDataList.Add(chapterEventData2);
		Chapter41_Data.EventDataList.Add(chapterEventData3);
		Chapter41_Data.EventDataList.Add(chapterEventData4);
		Chapter41_Data.EventDataList.Add(chapterEventData5);
		Chapter41_Data.EventDataList.Add(chapterEventData6);
		Chapter41_Data.EventDataList.Add(chapterEventData7);
		Chapter41_Data.EventDataList.Add(chapterEventData8);
		Chapter41_Data.EventDataList.Add(chapterEventData9);
		Chapter41_Data.EventDataList.Add(chapterEventData10);
		Chapter41_Data.EventDataList.Add(chapterEventData11);
		Chapter41_Data.EventDataList.Add(chapterEventData12);
		Chapter41_Data.EventDataList.Add(chapterEventData13);
		Chapter41_Data.EventDataList.Add(chapterEventData14);
		Chapter41_Data.EventDataList.Add(chapterEventData15);
		Chapter41_Data.EventDataList.Add(chapterEventData16);
		Chapter41_Data.EventDataList.Add(chapterEventData17);
		Chapter41_Data.EventDataList.Add(chapterEventData18);
		Chapter41_Data.EventDataList.Add(chapterEventData19);
		Chapter41_Data.EventDataList.Add(chapterEventData20);
		Chapter41_Data.EventDataList.Add(chapterEventData21);
		Chapter41_Data.EventDataList.Add(chapterEventData22);
		Chapter41_Data.EventDataList.Add(chapterEventData23);
		Chapter41_Data.EventDataList.Add(chapterEventData24);
		Chapter41_Data.EventDataList.Add(chapterEventData25);
		Chapter41_Data.EventDataList.Add(chapterEventData26);
		Chapter41_Data.EventDataList.Add(chapterEventData27);
		Chapter41_Data.EventDataList.Add(chapterEventData28);
		Chapter41_Data.EventDataList.Add(chapterEventData29);
		Chapter41_Data.EventDataList.Add(chapterEventData30);
	}
}
