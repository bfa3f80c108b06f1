/*
 * Builds the ordered list of thirty-six ChapterEventData entries for chapter 39 on first request
 * and caches it in a static field shared by all callers. GetData runs SetData only while the cache
 * is null. SetData configures each entry as a single-speaker line or as a click-word step, then
 * creates the list and appends the entries in the order they were built. Every click-word step
 * here uses "Word_Hui_Image_1", "ZiFinger" and "2,2,2,2", where chapter 38 uses "0,0,2,2".
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter39_Data
{
	/// <summary>
	/// Static, so it is shared across the program. It is null until SetData assigns it, and
	/// afterwards it holds the list GetData returns.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// Returns the cached list, building it on the first call. Every caller gets the same instance,
	/// so changes made through one reference are visible through all of them.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		// This null check is the only trigger for building. After the first successful SetData,
		// the field stays non-null and later calls skip straight to the return.
		if (Chapter39_Data.EventDataList == null)
		{
			Chapter39_Data.SetData();
		}
		return Chapter39_Data.EventDataList;
	}

	/// <summary>
	/// Public and not guarded. Each call makes new entries and a new list and replaces the cache,
	/// so references taken from an earlier GetData still point at the previous list.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// The arguments are the event id, a line key, a speaker name and a fourth string. They
		// pass through verbatim, so spelling and case must match whatever looks them up.
		chapterEventData.SetSinglePersonData("c39-01", "Xiaoyaospeak1", "Xiaoyao", "Bone 13");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetSinglePersonData("c39-02", "Jinjiaospeak1", "Jinjiao", "Bone 12");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c39-03", "Wukongspeak1", "Monkey", "Bone 18");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		chapterEventData4.SetSinglePersonData("c39-04", "Jinjiaospeak2", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c39-05", "Yinjiaospeak1", "Jinjiao", "Bone 12");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c39-06", "Jinjiaospeak3", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c39-07", "Yinjiaospeak2", "Jinjiao", "Bone 12");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		chapterEventData8.SetSinglePersonData("c39-08", "Wukongspeak2", "Monkey", "Bone 171");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c39-09", "Jinjiaospeak4", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		// The fourth string is not always of the "Bone N" form. c39-10 passes "kunzhu", and it
		// goes through unchanged like the others.
		chapterEventData10.SetSinglePersonData("c39-10", "Yinjiaospeak3", "Jinjiao", "kunzhu");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		// This is the first of seven click-word steps. The id string starts with the literal text
		// "NULL", joined by a comma to the event id "c39-11".
		ClickWordData data = new ClickWordData("dong_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData11.SetClickWordData("NULL,c39-11", data, "dongzi");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c39-12", "Wukongspeak3", "Monkey", "Bone 7");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c39-13", "Jinjiaospeak5", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c39-14", "Jinjiaospeak6", "Jinjiao", "Bone 13");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetSinglePersonData("c39-15", "Wukongspeak4", "Monkey", "Bone 14");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c39-16", "Jinjiaospeak7", "Jinjiao", "Bone 9");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c39-17", "Wukongspeak5", "Monkey", "Bone 16");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c39-18", "Jinjiaospeak8", "Jinjiao", "Bone 25");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		// The "jiao_39_Zi"/"jiaozi" pair here and the "jiao3_39_Zi"/"jiaozi1" pair at c39-26 are
		// different strings, so the two steps are configured differently despite the similar
		// names.
		data = new ClickWordData("jiao_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData19.SetClickWordData("NULL,c39-19", data, "jiaozi");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		// List position follows the Add order, not the number in the line key. "Jinjiaospeak15"
		// lands at index 19, ahead of "Jinjiaospeak9" at index 21.
		chapterEventData20.SetSinglePersonData("c39-20", "Jinjiaospeak15", "Jinjiao", "Bone 25");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c39-21", "Wukongspeak6", "Monkey", "Bone 16");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c39-22", "Jinjiaospeak9", "Jinjiao", "Bone 25");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c39-23", "Yinjiaospeak4", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c39-24", "Jinjiaospeak10", "Jinjiao", "Bone 8");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c39-25", "Wukongspeak7", "Monkey", "Bone 30");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		data = new ClickWordData("jiao3_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData26.SetClickWordData("NULL,c39-26", data, "jiaozi1");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c39-27", "Wukongspeak8", "Monkey", "Bone 33");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		// Assigning a new ClickWordData to `data` leaves the object already passed to
		// chapterEventData26 untouched, because each step gets its own instance.
		data = new ClickWordData("yao_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData28.SetClickWordData("NULL,c39-28", data, "yaozi");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c39-29", "Wukongspeak9", "Monkey", "Bone 34");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		data = new ClickWordData("xiong_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData30.SetClickWordData("NULL,c39-30", data, "xiongzi");
		ChapterEventData chapterEventData31 = new ChapterEventData();
		chapterEventData31.SetSinglePersonData("c39-31", "Yinjiaospeak5", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData32 = new ChapterEventData();
		data = new ClickWordData("sheng_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData32.SetClickWordData("NULL,c39-32", data, "shengzi");
		ChapterEventData chapterEventData33 = new ChapterEventData();
		// c39-32 and c39-33 are back-to-back click-word steps, at indices 31 and 32, with no
		// speaker line between them.
		data = new ClickWordData("yin_39_Zi", "Word_Hui_Image_1", "ZiFinger", "2,2,2,2");
		chapterEventData33.SetClickWordData("NULL,c39-33", data, "yinzi");
		ChapterEventData chapterEventData34 = new ChapterEventData();
		chapterEventData34.SetSinglePersonData("c39-34", "Jinjiaospeak11", "Jinjiao", "Bone 6");
		ChapterEventData chapterEventData35 = new ChapterEventData();
		chapterEventData35.SetSinglePersonData("c39-35", "Yinjiaospeak6", "Jinjiao", "Bone 12");
		ChapterEventData chapterEventData36 = new ChapterEventData();
		chapterEventData36.SetSinglePersonData("c39-36", "Jinjiaospeak12", "Jinjiao", "Bone 8");
		// The list is created only after all entries exist. On a first run, an exception in any
		// earlier Set call leaves the cache null, so the next GetData call retries.
		Chapter39_Data.EventDataList = new List<ChapterEventData>();
		// One Add per entry, in construction order. Skipping an Add drops that entry from the
		// chapter, and adding one twice would repeat it.
		Chapter39_Data.EventDataList.Add(chapterEventData);
		Chapter39_Data.EventDataList.Add(chapterEventData2);
		Chapter39_Data.EventDataList.Add(chapterEventData3);
		Chapter39_Data.EventDataList.Add(chapterEventData4);
		Chapter39_Data.EventDataList.Add(chapterEventData5);
		Chapter39_Data.EventDataList.Add(chapterEventData6);
		Chapter39_Data.EventDataList.Add(chapterEventData7);
		Chapter39_Data.EventDataList.Add(chapterEventData8);
		Chapter39_Data.EventDataList.Add(chapterEventData9);
		Chapter39_Data.EventDataList.Add(chapterEventData10);
		Chapter39_Data.EventDataList.Add(chapterEventData11);
		Chapter39_Data.EventDataList.Add(chapterEventData12);
		Chapter39_Data.EventDataList.Add(chapterEventData13);
		Chapter39_Data.EventDataList.Add(chapterEventData14);
		Chapter39_Data.EventDataList.Add(chapterEventData15);
		Chapter39_Data.EventDataList.Add(chapterEventData16);
		Chapter39_Data.EventDataList.Add(chapterEventData17);
		Chapter39_Data.EventDataList.Add(chapterEventData18);
		Chapter39_Data.EventDataList.Add(chapterEventData19);
		Chapter39_Data.EventDataList.Add(chapterEventData20);
		Chapter39_Data.EventDataList.Add(chapterEventData21);
		Chapter39_Data.EventDataList.Add(chapterEventData22);
		Chapter39_Data.EventDataList.Add(chapterEventData23);
		Chapter39_Data.EventDataList.Add(chapterEventData24);
		Chapter39_Data.EventDataList.Add(chapterEventData25);
		Chapter39_Data.EventDataList.Add(chapterEventData26);
		Chapter39_Data.EventDataList.Add(chapterEventData27);
		Chapter39_Data.EventDataList.Add(chapterEventData28);
		Chapter39_Data.EventDataList.Add(chapterEventData29);
		Chapter39_Data.EventDataList.Add(chapterEventData30);
		Chapter39_Data.EventDataList.Add(chapterEventData31);
		Chapter39_Data.EventDataList.Add(chapterEventData32);
		Chapter39_Data.EventDataList.Add(chapterEventData33);
		Chapter39_Data.EventDataList.Add(chapterEventData34);
		Chapter39_Data.EventDataList.Add(chapterEventData35);
		// After this line the list holds thirty-six entries. The seven click-word steps sit at
		// indices 10, 18, 25, 27, 29, 31 and 32.
		Chapter39_Data.EventDataList.Add(chapterEventData36);
	}
}
