/*
 * Supplies the chapter 50 event script, built once and kept in a static list for all callers.
 * GetData is the only path callers need: while the field is null it runs SetData, and after that
 * it returns the cached list. SetData creates every ChapterEventData, sets each up through one of
 * the aside, single-person or click-word setters, and then appends the events to a new list.
 * Because the returned list is shared, a caller that changes it changes what every later call
 * receives.
 */
using System.Collections.Generic;

public class Chapter50_Data
{
	/// <summary>
	/// Null until the first build. GetData uses this null as its only trigger for building.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// The constructor is empty, and no instance is needed to use the static accessor.
	/// </summary>
	public Chapter50_Data()
	{
	}

	/// <summary>
	/// Once SetData has assigned the field, each call returns that same list without rebuilding it.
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
	/// Calling this directly replaces the cached list with a new one, and earlier references keep
	/// the old list. The assignment comes only after all events are constructed, so an exception
	/// during construction leaves the previous value in place.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// The chapter opens with an aside event, which takes only a key and an identifier, here
		// 01, which matches the key's number.
		chapterEventData.SetAsideData("c50-01", "01");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		// Single-person events here pass an identifier equal to their key number, an empty third
		// argument and a fourth string that may repeat across events.
		chapterEventData2.SetSinglePersonData("c50-02", "02", string.Empty, "Bone 8");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		chapterEventData3.SetSinglePersonData("c50-03", "03", string.Empty, "Bone 7");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		chapterEventData4.SetSinglePersonData("c50-04", "04", string.Empty, "Bone 8");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		chapterEventData5.SetSinglePersonData("c50-05", "05", string.Empty, "Bone 8");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c50-06", "06", string.Empty, "Bone 12");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		// Every click-word event in this file uses the same three trailing ClickWordData
		// arguments. Only the first string, such as zhuan_50_Zi, changes.
		ClickWordData clickWordData = new ClickWordData("zhuan_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The key pair puts the literal text NULL first and this event's key, c50-07, second.
		chapterEventData7.SetClickWordData("NULL,c50-07", clickWordData, "07");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		chapterEventData8.SetSinglePersonData("c50-08", "08", string.Empty, "Bone 3");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		chapterEventData9.SetSinglePersonData("c50-09", "09", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		chapterEventData10.SetSinglePersonData("c50-10", "10", string.Empty, "Bone 3");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		chapterEventData11.SetSinglePersonData("c50-11", "11", string.Empty, "wanyaozhiwang");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c50-12", "12", string.Empty, "Bone 8");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c50-13", "13", string.Empty, "Bone 9");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		// Building a new ClickWordData here leaves the object given to the seventh event
		// unchanged.
		clickWordData = new ClickWordData("qu_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData14.SetClickWordData("NULL,c50-14", clickWordData, "14");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetSinglePersonData("c50-15", "15", string.Empty, "Bone 40");
		ChapterEventData chapterEventData16 = new ChapterEventData();
		chapterEventData16.SetSinglePersonData("c50-16", "16", string.Empty, "Bone 43");
		ChapterEventData chapterEventData17 = new ChapterEventData();
		chapterEventData17.SetSinglePersonData("c50-17", "17", string.Empty, "Bone 3");
		ChapterEventData chapterEventData18 = new ChapterEventData();
		chapterEventData18.SetSinglePersonData("c50-18", "18", string.Empty, "Bone 9");
		ChapterEventData chapterEventData19 = new ChapterEventData();
		chapterEventData19.SetSinglePersonData("c50-19", "19", string.Empty, "Bone 7");
		ChapterEventData chapterEventData20 = new ChapterEventData();
		clickWordData = new ClickWordData("gui_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData20.SetClickWordData("NULL,c50-20", clickWordData, "20");
		ChapterEventData chapterEventData21 = new ChapterEventData();
		chapterEventData21.SetSinglePersonData("c50-21", "21", string.Empty, "Bone 15");
		ChapterEventData chapterEventData22 = new ChapterEventData();
		clickWordData = new ClickWordData("yao_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData22.SetClickWordData("NULL,c50-22", clickWordData, "22");
		ChapterEventData chapterEventData23 = new ChapterEventData();
		chapterEventData23.SetSinglePersonData("c50-23", "23", string.Empty, "Bone 22");
		ChapterEventData chapterEventData24 = new ChapterEventData();
		chapterEventData24.SetSinglePersonData("c50-24", "24", string.Empty, "Bone 24");
		ChapterEventData chapterEventData25 = new ChapterEventData();
		chapterEventData25.SetSinglePersonData("c50-25", "25", string.Empty, "Bone 23");
		ChapterEventData chapterEventData26 = new ChapterEventData();
		chapterEventData26.SetSinglePersonData("c50-26", "26", string.Empty, "Bone 24");
		ChapterEventData chapterEventData27 = new ChapterEventData();
		chapterEventData27.SetSinglePersonData("c50-27", "27", string.Empty, "Bone 13");
		ChapterEventData chapterEventData28 = new ChapterEventData();
		chapterEventData28.SetSinglePersonData("c50-28", "28", string.Empty, "Bone 13");
		ChapterEventData chapterEventData29 = new ChapterEventData();
		chapterEventData29.SetSinglePersonData("c50-29", "29", string.Empty, "Bone 19");
		ChapterEventData chapterEventData30 = new ChapterEventData();
		chapterEventData30.SetSinglePersonData("c50-30", "30", string.Empty, "Bone 23");
		ChapterEventData chapterEventData31 = new ChapterEventData();
		chapterEventData31.SetSinglePersonData("c50-31", "31", string.Empty, "Bone 23");
		ChapterEventData chapterEventData32 = new ChapterEventData();
		// Each reuse of the clickWordData variable starts from a new object, so click-word events
		// never share one instance through this variable.
		clickWordData = new ClickWordData("wei_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		chapterEventData32.SetClickWordData("NULL,c50-32", clickWordData, "32");
		ChapterEventData chapterEventData33 = new ChapterEventData();
		chapterEventData33.SetSinglePersonData("c50-33", "33", string.Empty, "Bone 16");
		ChapterEventData chapterEventData34 = new ChapterEventData();
		chapterEventData34.SetSinglePersonData("c50-34", "34", string.Empty, "Bone 22");
		ChapterEventData chapterEventData35 = new ChapterEventData();
		clickWordData = new ClickWordData("mi_50_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The last event built is a click-word event, so the chapter ends on one rather than on an
		// aside.
		chapterEventData35.SetClickWordData("NULL,c50-35", clickWordData, "35");
		// The list is created only after every event is configured, and the Add calls below set
		// the order callers see.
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
		// This is the last entry. Order comes only from these calls, so any new event must be both
		// constructed above and added here in its place.
		EventDataList.Add(chapterEventData35);
	}
}
