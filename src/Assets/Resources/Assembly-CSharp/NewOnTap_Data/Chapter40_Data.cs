/*
 * Builds the ordered list of thirty-three ChapterEventData entries for chapter 40 on first request
 * and keeps it in a static cache. GetData runs SetData only while the cache is null and otherwise
 * returns the cached list. SetData configures each entry as a single-speaker line or a click-word
 * step, then creates the list and appends the entries in construction order. The six click-word
 * steps sit at indices 7, 10, 14, 15, 30 and 32, so the chapter both ends on a click-word step and
 * contains two such steps in a row.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter40_Data
{
	/// <summary>
	/// Holds the one list shared by all callers. It is null only until the first SetData completes.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// The first call triggers SetData, and every later call returns the same object. A caller that
	/// edits the list edits it for everyone.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (Chapter40_Data.EventDataList == null)
		{
			// Runs only when the cache is empty, so a list returned earlier is never rebuilt
			// behind the caller's back by GetData itself.
			Chapter40_Data.SetData();
		}
		return Chapter40_Data.EventDataList;
	}

	/// <summary>
	/// Can be called directly to rebuild. It replaces the cached list with a new one made of new
	/// entries, and existing references keep the old list.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// This entry passes the same line key, speaker and fourth string as c39-01. It is still a
		// separate object in a separate list, because each chapter class has its own static cache.
		chapterEventData.SetSinglePersonData("c40-01", "Xiaoyaospeak1", "Xiaoyao", "Bone 13");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		// The line key here is the short string "sp", passed through unchanged like every other
		// argument.
		chapterEventData2.SetSinglePersonData("c40-02", "sp", "Yinjiao", "Bone 6");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c40-03", "Jinjiaospeak1", "Jinjiao", "Bone 25");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		// This chapter passes "Wukong" as the speaker, where chapters 38 and 39 pass "Monkey". The
		// strings are used exactly as written.
		chapterEventData4.SetSinglePersonData("c40-04", "Wukongspeak1", "Wukong", "Bone 18");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c40-05", "Jinjiaospeak2", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c40-06", "Yinjiaospeak2", "Yinjiao", "Bone 12");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c40-07", "Wukongspeak2", "Wukong", "Bone 18");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		// Click-word ids start with the literal text "NULL", a comma and the event id. Each step
		// gets its own ClickWordData from `new`, even though the `data` variable is reused.
		ClickWordData data = new ClickWordData("zhe_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData8.SetClickWordData("NULL,c40-08", data, "zhezi");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c40-09", "Wukongspeak3", "Wukong", "Bone 16");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		// The fourth string here is "kunzhu" rather than the "Bone N" form, and it is passed as
		// is.
		chapterEventData10.SetSinglePersonData("c40-10", "Jinjiaospeak7", "Jinjiao", "kunzhu");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		data = new ClickWordData("gan_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData11.SetClickWordData("NULL,c40-11", data, "ganzi");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c40-12", "Wukongspeak9", "Wukong", "Bone 18");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c40-13", "Yinjiaospeak4", "Yinjiao", "Bone 13");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c40-14", "Jinjiaospeak8", "Jinjiao", "Bone 9");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		data = new ClickWordData("li_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData15.SetClickWordData("NULL,c40-15", data, "lizi");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		// c40-15 and c40-16 are consecutive click-word steps, at indices 14 and 15. Reassigning
		// `data` does not affect the object already given to chapterEventData15.
		data = new ClickWordData("hai_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData16.SetClickWordData("NULL,c40-16", data, "haizi");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c40-17", "Wukongspeak10", "Wukong", "Bone 18");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c40-18", "Yinjiaospeak5", "Yinjiao", "Bone 41");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c40-19", "Wukongspeak11", "Wukong", "Bone 18");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		chapterEventData20.SetSinglePersonData("c40-20", "Wukongspeak12", "Wukong", "Bone 18");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c40-21", "Jinjiaospeak3", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c40-22", "Wukongspeak4", "Wukong", "Bone 171");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c40-23", "Wukongspeak5", "Wukong", "Bone 18");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c40-24", "Jinjiaospeak4", "Jinjiao", "Bone 40");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c40-25", "Wukongspeak6", "Wukong", "Bone 15");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		chapterEventData26.SetSinglePersonData("c40-26", "Jinjiaospeak5", "Jinjiao", "Bone 11");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c40-27", "Yinjiaospeak3", "Yinjiao", "Bone 27");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		chapterEventData28.SetSinglePersonData("c40-28", "Jinjiaospeak6", "Jinjiao", "Bone 44");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c40-29", "Mowangspeak1", "Mowang", "Bone 46");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		chapterEventData30.SetSinglePersonData("c40-30", "Wukongspeak7", "Wukong", "Bone 10");
		ChapterEventData chapterEventData31 = new ChapterEventData();
		data = new ClickWordData("jia_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData31.SetClickWordData("NULL,c40-31", data, "jiazi");
		ChapterEventData chapterEventData32 = new ChapterEventData();
		chapterEventData32.SetSinglePersonData("c40-32", "Wukongspeak8", "Wukong", "Bone 9");
		ChapterEventData chapterEventData33 = new ChapterEventData();
		// The last entry built, c40-33, is a click-word step, so index 32, the final position in
		// the list, is not a speaker line.
		data = new ClickWordData("zhen_40_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
		chapterEventData33.SetClickWordData("NULL,c40-33", data, "zhenzi");
		// Creating the list after configuration means that on a first run, a throw in any Set call
		// above leaves the cache null, and GetData retries on its next call.
		Chapter40_Data.EventDataList = new List<ChapterEventData>();
		// The order of these Add calls is the chapter's order. Each variable must be added exactly
		// once for the entry to appear, and only once.
		Chapter40_Data.EventDataList.Add(chapterEventData);
		Chapter40_Data.EventDataList.Add(chapterEventData2);
		Chapter40_Data.EventDataList.Add(chapterEventData3);
		Chapter40_Data.EventDataList.Add(chapterEventData4);
		Chapter40_Data.EventDataList.Add(chapterEventData5);
		Chapter40_Data.EventDataList.Add(chapterEventData6);
		Chapter40_Data.EventDataList.Add(chapterEventData7);
		Chapter40_Data.EventDataList.Add(chapterEventData8);
		Chapter40_Data.EventDataList.Add(chapterEventData9);
		Chapter40_Data.EventDataList.Add(chapterEventData10);
		Chapter40_Data.EventDataList.Add(chapterEventData11);
		Chapter40_Data.EventDataList.Add(chapterEventData12);
		Chapter40_Data.EventDataList.Add(chapterEventData13);
		Chapter40_Data.EventDataList.Add(chapterEventData14);
		Chapter40_Data.EventDataList.Add(chapterEventData15);
		Chapter40_Data.EventDataList.Add(chapterEventData16);
		Chapter40_Data.EventDataList.Add(chapterEventData17);
		Chapter40_Data.EventDataList.Add(chapterEventData18);
		Chapter40_Data.EventDataList.Add(chapterEventData19);
		Chapter40_Data.EventDataList.Add(chapterEventData20);
		Chapter40_Data.EventDataList.Add(chapterEventData21);
		Chapter40_Data.EventDataList.Add(chapterEventData22);
		Chapter40_Data.EventDataList.Add(chapterEventData23);
		Chapter40_Data.EventDataList.Add(chapterEventData24);
		Chapter40_Data.EventDataList.Add(chapterEventData25);
		Chapter40_Data.EventDataList.Add(chapterEventData26);
		Chapter40_Data.EventDataList.Add(chapterEventData27);
		Chapter40_Data.EventDataList.Add(chapterEventData28);
		Chapter40_Data.EventDataList.Add(chapterEventData29);
		Chapter40_Data.EventDataList.Add(chapterEventData30);
		Chapter40_Data.EventDataList.Add(chapterEventData31);
		Chapter40_Data.EventDataList.Add(chapterEventData32);
		Chapter40_Data.EventDataList.Add(chapterEventData33);
	}
}
