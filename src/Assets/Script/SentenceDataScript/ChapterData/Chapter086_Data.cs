/*
 * Supplies the chapter 86 event sequence. GetData builds it lazily through SetData and caches it
 * in a static list. SetData sets up single-speaker lines and click-word steps with keys c86-01 to
 * c86-18, then appends them to a new list in the order of the Add calls. Unlike the neighbouring
 * chapters, it has no aside, and its last appended entry is the single-speaker line c86-18.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter86_Data
{

	/// <summary>
	/// Null until the first build. After that it is the one list every caller shares.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter86_Data ()
	{
	}
	
	public static List<ChapterEventData> GetData ()
	{
		// SetData runs only while the field is null, so repeated calls return the same list.
		if (EventDataList == null)
			SetData ();
	
		return EventDataList;
	}
	
	/// <summary>
	/// Each call replaces the cached list with a freshly built one. References already handed out
	/// keep pointing at the previous list.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// The label 01 repeats the key's suffix, and the third argument is empty throughout this
		// file.
		item1.SetSinglePersonData ("c86-01", "01", string.Empty, "Bone 28");
		
		ChapterEventData item2 = new ChapterEventData ();
		item2.SetSinglePersonData ("c86-02", "02", string.Empty, "Bone 9");
		
		ChapterEventData item3 = new ChapterEventData ();
		// The click words here share the same last three constructor arguments. Only the _86_Zi
		// name differs between steps.
		ClickWordData clickWord3 = new ClickWordData ("wan_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The literal NULL comes first in the pair, followed by this step's key, c86-03.
		item3.SetClickWordData ("NULL,c86-03", clickWord3, "03");
		
		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c86-04", "04", string.Empty, "Bone 6");
		
		ChapterEventData item7 = new ChapterEventData ();
		ClickWordData clickWord7 = new ClickWordData ("shi_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item7.SetClickWordData ("NULL,c86-05", clickWord7, "05");
		
		ChapterEventData item8 = new ChapterEventData ();
		item8.SetSinglePersonData ("c86-06", "06", string.Empty, "Bone 29");
		
		ChapterEventData item9 = new ChapterEventData ();
		ClickWordData clickWord9 = new ClickWordData ("bing_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item9.SetClickWordData ("NULL,c86-07", clickWord9, "07");
		
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c86-08", "08", string.Empty, "Bone 34");
		
		ChapterEventData item15 = new ChapterEventData ();
		item15.SetSinglePersonData ("c86-09", "09", string.Empty, "Bone 35");
		
		ChapterEventData item18 = new ChapterEventData ();
		ClickWordData clickWord18 = new ClickWordData ("mai_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item18.SetClickWordData ("NULL,c86-10", clickWord18, "10");
		
		ChapterEventData item19 = new ChapterEventData ();
		item19.SetSinglePersonData ("c86-11", "11", string.Empty, "Bone 8");
		
		ChapterEventData item20 = new ChapterEventData ();
		ClickWordData clickWord20 = new ClickWordData ("mai_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item20.SetClickWordData ("NULL,c86-12", clickWord20, "12");
		
		ChapterEventData item21 = new ChapterEventData ();
		item21.SetSinglePersonData ("c86-13", "13", string.Empty, "Bone 33");
		
		ChapterEventData item22 = new ChapterEventData ();
		item22.SetSinglePersonData ("c86-14", "14", string.Empty, "Bone 28");

		ChapterEventData item23 = new ChapterEventData ();
		item23.SetSinglePersonData ("c86-15", "15", string.Empty, "Bone 6");
		
		ChapterEventData item24 = new ChapterEventData ();
		item24.SetSinglePersonData ("c86-16", "16", string.Empty, "Bone 29");
		
		ChapterEventData item25 = new ChapterEventData ();
		ClickWordData clickWord25 = new ClickWordData ("sou_86_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item25.SetClickWordData ("NULL,c86-17", clickWord25, "17");
		
		ChapterEventData item26 = new ChapterEventData ();
		item26.SetSinglePersonData ("c86-18", "18", string.Empty, "Bone 11");

		// Assigned after all entries exist, which ends the null state that GetData checks.
		EventDataList = new List<ChapterEventData> ();
		
		// Position in the list is set by call order. For example, item5 (c86-04) lands at index 3,
		// after item3 at index 2.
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
		// item26 (c86-18) is the final Add in this chapter.
		EventDataList.Add (item26);
	}
}
