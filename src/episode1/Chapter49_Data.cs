/*
 * Provides the event script for chapter 49, built lazily into a static list that is then cached
 * and shared. GetData builds the list through SetData the first time, when the field is still
 * null, and then returns that same list. SetData creates each ChapterEventData, sets it up as
 * either a single-person event or a click-word event, and then appends the events to a new list.
 * The order of the Add calls is the order callers get.
 */
using System.Collections.Generic;

public class Chapter49_Data
{
	/// <summary>
	/// Null until the first build. GetData relies on this null to run SetData exactly when nothing
	/// has been built yet.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// This constructor does nothing. Everything the class offers is static and works without an
	/// instance.
	/// </summary>
	public Chapter49_Data()
	{
	}

	/// <summary>
	/// After the first call the field is non-null, so the cached list is returned directly and is
	/// never rebuilt through this method.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (EventDataList == null)
		{
			SetData();
		}
		return EventDataList;
	}

	/// <summary>
	/// Calling this directly swaps in a newly built list, and lists handed out earlier keep their
	/// old contents. Because the field is assigned only after every event is constructed, an
	/// exception thrown midway leaves the earlier value, null on a first run.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// The identifier passed second equals the number in the key, here 01 for c49-01. The third
		// argument is empty for every single-person event in this chapter.
		chapterEventData.SetSinglePersonData("c49-01", "01", string.Empty, "Bone 40");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetSinglePersonData("c49-02", "02", string.Empty, "Bone 12");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c49-03", "03", string.Empty, "Bone 37");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		// The first string names the word and includes the chapter number, as in huai_49_Zi. The
		// other three arguments are the same for all click-word events in this file.
		ClickWordData clickWordData = new ClickWordData("huai_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The key pair begins with the literal text NULL and ends with this event's key, c49-04.
		chapterEventData4.SetClickWordData("NULL,c49-04", clickWordData, "04");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c49-05", "05", string.Empty, "Bone 2");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c49-06", "06", string.Empty, "ZiFinger");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c49-07", "07", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		chapterEventData8.SetSinglePersonData("c49-08", "08", string.Empty, "Bone 3");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c49-09", "09", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c49-10", "10", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		// This creates a fresh ClickWordData rather than changing the previous one, which stays
		// with the event it was given to.
		clickWordData = new ClickWordData("wei_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData11.SetClickWordData("NULL,c49-11", clickWordData, "11");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		// Two click-word events come one after another here. Each gets its own object, built right
		// before its setter call.
		clickWordData = new ClickWordData("dui_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData12.SetClickWordData("NULL,c49-12", clickWordData, "12");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c49-13", "13", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c49-14", "14", string.Empty, "Bone 15");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		clickWordData = new ClickWordData("qi_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData15.SetClickWordData("NULL,c49-15", clickWordData, "15");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c49-16", "16", string.Empty, "Bone 12");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c49-17", "17", string.Empty, "Bone 9");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c49-18", "18", string.Empty, "Bone 20");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c49-19", "19", string.Empty, "Bone 24");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		chapterEventData20.SetSinglePersonData("c49-20", "20", string.Empty, "Bone 16");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c49-21", "21", string.Empty, "Bone 24");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c49-22", "22", string.Empty, "Bone 16");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		clickWordData = new ClickWordData("ju_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData23.SetClickWordData("NULL,c49-23", clickWordData, "23");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c49-24", "24", string.Empty, "Bone 3");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c49-25", "25", string.Empty, "Bone 13");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		chapterEventData26.SetSinglePersonData("c49-26", "26", string.Empty, "Bone 31");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c49-27", "27", string.Empty, "Bone 31");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		// The clickWordData variable is reused only as a temporary. Nothing reads it once the
		// setter has been called.
		clickWordData = new ClickWordData("chong_49_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData28.SetClickWordData("NULL,c49-28", clickWordData, "28");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c49-29", "29", string.Empty, "Bone 20");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		chapterEventData30.SetSinglePersonData("c49-30", "30", string.Empty, "Bone 20");
		ChapterEventData chapterEventData31 = new ChapterEventData();
		chapterEventData31.SetSinglePersonData("c49-31", "31", string.Empty, "Bone 26");
		ChapterEventData chapterEventData32 = new ChapterEventData();
		chapterEventData32.SetSinglePersonData("c49-32", "32", string.Empty, "Bone 20");
		ChapterEventData chapterEventData33 = new ChapterEventData();
		chapterEventData33.SetSinglePersonData("c49-33", "33", string.Empty, "Bone 16");
		ChapterEventData chapterEventData34 = new ChapterEventData();
		chapterEventData34.SetSinglePersonData("c49-34", "34", string.Empty, "Bone 20");
		ChapterEventData chapterEventData35 = new ChapterEventData();
		chapterEventData35.SetSinglePersonData("c49-35", "35", string.Empty, "Bone 40");
		// The list is built only after every event has been configured, so the order below is
		// independent of the construction order above.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add(chapterEventData);
		EventDataList.Add(chapterEventData2);
		EventDataList.Add(chapterEventData3);
		EventDataList.Add(chapterEventData4);
		EventDataList.Add(chapterEventData5);
		EventDataList.Add(chapterEventData6);
		EventDataList.Add(chapterEventData7);
		EventDataList.Add(chapterEventData8);
		EventDataList.Add(chapterEventData9);
		EventDataList.Add(chapterEventData10);
		EventDataList.Add(chapterEventData11);
		EventDataList.Add(chapterEventData12);
		EventDataList.Add(chapterEventData13);
		EventDataList.Add(chapterEventData14);
		EventDataList.Add(chapterEventData15);
		EventDataList.Add(chapterEventData16);
		EventDataList.Add(chapterEventData17);
		EventDataList.Add(chapterEventData17);
		EventDataList.Add(chapterEventData18);
		EventDataList.Add(chapterEventData19);
		EventDataList.Add(chapterEventData20);
		EventDataList.Add(chapterEventData21);
		EventDataList.Add(chapterEventData22);
		EventDataList.Add(chapterEventData23);
		EventDataList.Add(chapterEventData24);
		EventDataList.Add(chapterEventData25);
		EventDataList.Add(chapterEventData26);
		EventDataList.Add(chapterEventData27);
		EventDataList.Add(chapterEventData28);
		EventDataList.Add(chapterEventData29);
		EventDataList.Add(chapterEventData30);
		EventDataList.Add(chapterEventData31);
		EventDataList.Add(chapterEventData32);
		EventDataList.Add(chapterEventData33);
		EventDataList.Add(chapterEventData34);
		// This is the last entry. The list order is set only by these calls, so a new event needs
		// both its construction and its Add call placed where it belongs.
		EventDataList.Add(chapterEventData35);
	}
}
