/*
 * Builds and caches the ordered event list for chapter 84. GetData returns a static list and calls
 * SetData the first time, while the field is still null. SetData first configures every
 * ChapterEventData. It then allocates a new list and appends the entries in the order of its Add
 * calls. There are three kinds of entry: single-speaker lines, click-word steps that carry a
 * ClickWordData, and one aside appended last.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter84_Data
{

	/// <summary>
	/// Shared by every caller through the static field. It stays null until SetData runs, and
	/// GetData treats null as the only sign that the list must be built.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	
	public Chapter84_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// The list is built lazily, so SetData runs only on the first call. Later calls return the
		// same list object, so a change one caller makes to it is seen by every later caller.
		if (EventDataList == null)
			SetData ();

		return EventDataList;
	}
	
	/// <summary>
	/// Public, so it can be called directly. Each call creates new entry objects and points the
	/// field at a new list. A list reference a caller obtained earlier still refers to the old
	/// list.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// Text keys run from c84-01 upward, and the second argument repeats the key's two-digit
		// suffix. The third argument is string.Empty for every single-speaker entry in this
		// chapter.
		item1.SetSinglePersonData ("c84-01", "01", string.Empty, "Bone 18");
		
		ChapterEventData item2 = new ChapterEventData ();
		item2.SetSinglePersonData ("c84-02", "02", string.Empty, "Bone 16");
		
		ChapterEventData item3 = new ChapterEventData ();
		// Every click word in this chapter uses the same last three constructor arguments. They
		// differ only in the first, a name ending in _84_Zi.
		ClickWordData clickWord3 = new ClickWordData ("zhen_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The first argument is a comma-separated pair: the literal NULL, then this step's own
		// text key.
		item3.SetClickWordData ("NULL,c84-03", clickWord3, "03");
		
		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c84-04", "04", string.Empty, "Bone 13");
		
		ChapterEventData item7 = new ChapterEventData ();
		item7.SetSinglePersonData ("c84-05", "05", string.Empty, "Bone 19");

		
		ChapterEventData item8 = new ChapterEventData ();
		ClickWordData clickWord8 = new ClickWordData ("ba_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item8.SetClickWordData ("NULL,c84-06", clickWord8, "06");
		
		ChapterEventData item9 = new ChapterEventData ();
		item9.SetSinglePersonData ("c84-07", "07", string.Empty, "Bone 7");

		
		// The gaps in the variable numbering have no effect on the data. Only the text keys and
		// the order of the Add calls reach the list.
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c84-08", "08", string.Empty, "Bone 17");
		
		ChapterEventData item15 = new ChapterEventData ();
		ClickWordData clickWord15 = new ClickWordData ("ting_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item15.SetClickWordData ("NULL,c84-09", clickWord15, "09");
		
		ChapterEventData item18 = new ChapterEventData ();
		item18.SetSinglePersonData ("c84-10", "10", string.Empty, "Bone 13");
		
		ChapterEventData item19 = new ChapterEventData ();
		ClickWordData clickWord19 = new ClickWordData ("hong_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item19.SetClickWordData ("NULL,c84-11", clickWord19, "11");
		
		ChapterEventData item20 = new ChapterEventData ();
		item20.SetSinglePersonData ("c84-12", "12", string.Empty, "Bone 12");
		
		ChapterEventData item21 = new ChapterEventData ();
		ClickWordData clickWord21 = new ClickWordData ("yan_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item21.SetClickWordData ("NULL,c84-13", clickWord21, "13");
		
		ChapterEventData item22 = new ChapterEventData ();
		item22.SetSinglePersonData ("c84-14", "14", string.Empty, "Bone 17");

		ChapterEventData item23 = new ChapterEventData ();
		item23.SetSinglePersonData ("c84-15", "15", string.Empty, "Bone 6");
		
		ChapterEventData item24 = new ChapterEventData ();
		item24.SetSinglePersonData ("c84-16", "16", string.Empty, "Bone 17");
		
		ChapterEventData item25 = new ChapterEventData ();
		item25.SetSinglePersonData ("c84-17", "17", string.Empty, "Bone 33");
		
		ChapterEventData item26 = new ChapterEventData ();
		ClickWordData clickWord26 = new ClickWordData ("min_84_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item26.SetClickWordData ("NULL,c84-18", clickWord26, "18");
		
		ChapterEventData item27 = new ChapterEventData ();
		item27.SetSinglePersonData ("c84-19", "19", string.Empty, "Bone 12");
		
		ChapterEventData item28 = new ChapterEventData ();
		item28.SetSinglePersonData ("c84-20", "20", string.Empty, "Bone 12");
		
		ChapterEventData item43 = new ChapterEventData ();
		// An aside entry takes only a text key and a label, with no speaker strings.
		item43.SetAsideData ("c84-21", "21");
		
		// Once this assignment runs, GetData's null check no longer passes, so it returns this
		// list instead of rebuilding it.
		EventDataList = new List<ChapterEventData> ();
		
		// Add order fixes each entry's index. For example, item1 (c84-01) becomes index 0, and
		// item3, the first click-word step, becomes index 2.
		EventDataList.Add (item1);
		EventDataList.Add (item2);
		EventDataList.Add (item3);
		EventDataList.Add (item5);
		EventDataList.Add (item7);
		EventDataList.Add (item8);
		EventDataList.Add (item9);
		EventDataList.Add (item14);
		EventDataList.Add (item15);
		EventDataList.Add (item18);
		EventDataList.Add (item19);
		EventDataList.Add (item20);
		EventDataList.Add (item21);
		EventDataList.Add (item22);
		EventDataList.Add (item23);
		EventDataList.Add (item24);
		EventDataList.Add (item25);
		EventDataList.Add (item25);
		EventDataList.Add (item26);
		EventDataList.Add (item27);
		EventDataList.Add (item28);
		
		// The aside c84-21 is the final Add, so it sits at the end of the list.
		EventDataList.Add (item43);
	}
}
