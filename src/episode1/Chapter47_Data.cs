/*
 * Holds the fixed event script for chapter 47 and builds it only once, caching it in a static
 * list. GetData is the entry point. On its first call the list is still unset, so it runs SetData,
 * which creates each ChapterEventData, configures it through a single-person, click-word or aside
 * setter, and then appends it in script order. Later calls hand back that same cached list. Every
 * caller shares the one list object, so a change one caller makes to it is seen by all later
 * callers.
 */
using System.Collections.Generic;

public class Chapter47_Data
{
	/// <summary>
	/// Null until SetData has run once. GetData checks this null to decide whether the script still
	/// has to be built.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// All data lives in static members, so an instance carries no state and none is needed before
	/// calling GetData.
	/// </summary>
	public Chapter47_Data()
	{
	}

	/// <summary>
	/// The first call builds the script. After that the field is no longer null, so each call
	/// returns the same list without rebuilding it.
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
	/// This method is public, so calling it directly rebuilds the script into a fresh list, while
	/// anyone holding the previous list keeps the old one. The field is assigned only after every
	/// event is constructed. If a constructor throws, the field stays as it was (null on a first
	/// run), and the next GetData call tries again.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// This first event uses the identifier 2_1. Each later event in this chapter passes an
		// identifier equal to the number in its key, for example c47-06 with 06.
		chapterEventData.SetSinglePersonData("c47-04", "2_1", string.Empty, "Bone 12");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		// A click-word event takes a ClickWordData built from four strings. The last string is a
		// comma-separated list of four numbers held as text, and its format is not checked here.
		ClickWordData clickWordData = new ClickWordData("wu_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The first argument is a comma-joined pair of keys. In this chapter the first slot is
		// always the literal text NULL, and the second slot is the event's own key.
		chapterEventData2.SetClickWordData("NULL,c47-05", clickWordData, "05");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c47-06", "06", string.Empty, "Bone 10");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		chapterEventData4.SetSinglePersonData("c47-07", "07", string.Empty, "Bone 7");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c47-08", "08", string.Empty, "lv");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		// Reassigning clickWordData creates a new object instead of editing the previous one, so
		// this code leaves the event configured earlier with the data it was given.
		clickWordData = new ClickWordData("ling_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData6.SetClickWordData("NULL,c47-09", clickWordData, "09");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c47-10", "10", string.Empty, "Bone 9");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		clickWordData = new ClickWordData("yi_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData8.SetClickWordData("NULL,c47-11", clickWordData, "11");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c47-12", "12", string.Empty, "Bone 11");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c47-13", "13", string.Empty, "Bone 7");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		chapterEventData11.SetSinglePersonData("c47-14", "14", string.Empty, "Bone 8");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c47-15", "15", string.Empty, "Bone 8");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		clickWordData = new ClickWordData("xiu_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData13.SetClickWordData("NULL,c47-16", clickWordData, "16");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		clickWordData = new ClickWordData("xi_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData14.SetClickWordData("NULL,c47-17", clickWordData, "17");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetSinglePersonData("c47-18", "18", string.Empty, "Bone 3");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c47-19", "19", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c47-20", "20", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c47-21", "21", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c47-22", "22", string.Empty, "lv");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		chapterEventData20.SetSinglePersonData("c47-23", "23", string.Empty, "Bone 30");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c47-24", "24", string.Empty, "Bone 29");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c47-25", "25", string.Empty, "Bone 37");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c47-26", "26", string.Empty, "Bone 35");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		clickWordData = new ClickWordData("bei_47_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData24.SetClickWordData("NULL,c47-27", clickWordData, "27");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c47-28", "28", string.Empty, "Bone 37");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		// The chapter ends on an aside event, which is built from only a key and an identifier.
		chapterEventData26.SetAsideData("c47-29", "29");
		// The list is created only after every event exists. The Add calls below set the order
		// callers see, which here matches the order of construction.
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
		EventDataList.Add(chapterEventData18);
		EventDataList.Add(chapterEventData19);
		EventDataList.Add(chapterEventData20);
		EventDataList.Add(chapterEventData21);
		EventDataList.Add(chapterEventData22);
		EventDataList.Add(chapterEventData23);
		EventDataList.Add(chapterEventData24);
		EventDataList.Add(chapterEventData25);
		// This is the last entry. The list now holds 26 events in key order, from c47-04 to
		// c47-29, and each is added once.
		EventDataList.Add(chapterEventData26);
	}
}
