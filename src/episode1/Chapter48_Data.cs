/*
 * Defines the chapter 48 event script as an ordered list that is built on first request and then
 * kept in a static field. A caller only uses GetData. It builds the list through SetData if the
 * field is still null and otherwise returns the cached list. SetData first creates and configures
 * every event, using single-person setup for most lines and click-word setup for a few, and only
 * then fills a new list in key order. Because the same list object goes to every caller, changing
 * it affects all later reads.
 */
using System.Collections.Generic;

public class Chapter48_Data
{
	/// <summary>
	/// Stays null until the first build. That null is the only test GetData uses to decide whether
	/// to build the script.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// The class keeps no instance data, so constructing it has no effect on the cached script.
	/// </summary>
	public Chapter48_Data()
	{
	}

	/// <summary>
	/// The build runs at most once through this path, because after SetData the field is non-null
	/// and is returned as is.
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
	/// A direct call replaces the cached list with a new one and does not modify the old list, so
	/// references taken before the call still see the previous events. The field is assigned only
	/// after all events are built, so a failure during construction leaves the previous value in
	/// place.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// Each single-person event takes a key, an identifier equal to the key's number, an empty
		// third argument and a fourth string. The same fourth string can appear on many events,
		// such as Bone 34 here and again further down.
		chapterEventData.SetSinglePersonData("c48-01", "01", string.Empty, "Bone 34");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetSinglePersonData("c48-02", "02", string.Empty, "Bone 34");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c48-03", "03", string.Empty, "Bone 12");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		// In this chapter every ClickWordData has the same second and third arguments and the same
		// four-number text, 0,0,2,2. Only the first argument changes from word to word.
		ClickWordData clickWordData = new ClickWordData("lei_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The key pair puts the literal text NULL first and this event's key second. The third
		// argument is the identifier, 04, which follows the same rule as the single-person events.
		chapterEventData4.SetClickWordData("NULL,c48-04", clickWordData, "04");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c48-05", "05", string.Empty, "Bone 2");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c48-06", "06", string.Empty, "lvBone 21");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		// This builds a new ClickWordData instead of changing the one given to the fourth event,
		// so that event is left with its own values.
		clickWordData = new ClickWordData("bie_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData7.SetClickWordData("NULL,c48-07", clickWordData, "07");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		chapterEventData8.SetSinglePersonData("c48-08", "08", string.Empty, "Bone 30");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c48-09", "09", string.Empty, "Bone 34");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c48-10", "10", string.Empty, "Bone 8");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		chapterEventData11.SetSinglePersonData("c48-11", "11", string.Empty, "Bone 8");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c48-12", "12", string.Empty, "Bone 29");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		// Click-word events are placed in between the single-person ones. Their position in the
		// list comes only from the Add order below, not from their type.
		clickWordData = new ClickWordData("cong_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData13.SetClickWordData("NULL,c48-13", clickWordData, "13");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c48-14", "14", string.Empty, "Bone 34");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetSinglePersonData("c48-15", "15", string.Empty, "Bone 13");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c48-16", "16", string.Empty, "Bone 8");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c48-17", "17", string.Empty, "Bone 10");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c48-18", "18", string.Empty, "Bone 7");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c48-19", "19", string.Empty, "Bone 10");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		chapterEventData20.SetSinglePersonData("c48-20", "20", string.Empty, "Bone 7");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		// Like every click-word call in this file, this one is built in two steps: first the
		// ClickWordData, then the setter that takes it.
		clickWordData = new ClickWordData("shui_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData21.SetClickWordData("NULL,c48-21", clickWordData, "21");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		chapterEventData22.SetSinglePersonData("c48-22", "22", string.Empty, "Bone 10");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c48-23", "23", string.Empty, "Bone 10");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c48-24", "24", string.Empty, "Bone 7");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c48-25", "25", string.Empty, "Bone 10");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		clickWordData = new ClickWordData("nan_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData26.SetClickWordData("NULL,c48-26", clickWordData, "26");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c48-27", "27", string.Empty, "Bone 10");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		chapterEventData28.SetSinglePersonData("c48-28", "28", string.Empty, "Bone 10");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c48-29", "29", string.Empty, "Bone 7");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		clickWordData = new ClickWordData("ke_48_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// This is the last click-word event in the chapter. Every event built after it uses
		// single-person setup.
		chapterEventData30.SetClickWordData("NULL,c48-30", clickWordData, "30");
		ChapterEventData chapterEventData31 = new ChapterEventData();
		chapterEventData31.SetSinglePersonData("c48-31", "31", string.Empty, "Bone 23");
		ChapterEventData chapterEventData32 = new ChapterEventData();
		chapterEventData32.SetSinglePersonData("c48-32", "32", string.Empty, "Bone 37");
		ChapterEventData chapterEventData33 = new ChapterEventData();
		chapterEventData33.SetSinglePersonData("c48-33", "33", string.Empty, "Bone 34");
		ChapterEventData chapterEventData34 = new ChapterEventData();
		chapterEventData34.SetSinglePersonData("c48-34", "34", string.Empty, "Bone 30");
		ChapterEventData chapterEventData35 = new ChapterEventData();
		chapterEventData35.SetSinglePersonData("c48-35", "35", string.Empty, "Bone 12");
		ChapterEventData chapterEventData36 = new ChapterEventData();
		chapterEventData36.SetSinglePersonData("c48-36", "36", string.Empty, "Bone 37");
		ChapterEventData chapterEventData37 = new ChapterEventData();
		chapterEventData37.SetSinglePersonData("c48-37", "37", string.Empty, "Bone 22");
		ChapterEventData chapterEventData38 = new ChapterEventData();
		// This is the final event built. Its key and identifier both end in 38.
		chapterEventData38.SetSinglePersonData("c48-38", "38", string.Empty, "Bone 22");
		// The list is created only once all events exist, so it is never filled part-way because
		// of a constructor failure.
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
		EventDataList.Add(chapterEventData26);
		EventDataList.Add(chapterEventData27);
		EventDataList.Add(chapterEventData28);
		EventDataList.Add(chapterEventData29);
		EventDataList.Add(chapterEventData30);
		EventDataList.Add(chapterEventData31);
		EventDataList.Add(chapterEventData32);
		EventDataList.Add(chapterEventData33);
		EventDataList.Add(chapterEventData34);
		EventDataList.Add(chapterEventData35);
		EventDataList.Add(chapterEventData36);
		EventDataList.Add(chapterEventData37);
		// This is the last entry. The list holds 38 events in key order, from c48-01 to c48-38,
		// and each is added once.
		EventDataList.Add(chapterEventData38);
	}
}
