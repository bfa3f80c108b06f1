/*
 * Holds the chapter 85 event sequence and hands it out through GetData, which builds it once by
 * calling SetData while the static list is null. SetData configures single-speaker entries and
 * click-word entries with text keys c85-01 to c85-23, then appends them to a new list. Each of the
 * 23 entries is added exactly once, and list position follows the order of the Add calls, not the
 * variable names. This chapter has no aside entry, so the list ends on the single-speaker lines
 * c85-22 and c85-23.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter85_Data
{

	/// <summary>
	/// Static cache shared across all callers. It is null until the first build.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	/// <summary>
	/// Has no instance state, because everything lives in static members.
	/// </summary>
	public Chapter85_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// Runs the build only when nothing is cached. After the first call every caller receives
		// the same list object.
		if (EventDataList == null)
			SetData ();
	
		return EventDataList;
	}
	
	/// <summary>
	/// Calling this again rebuilds all entries and replaces the cached list with a new one.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// The second argument mirrors the key's numeric suffix, here 01. The fourth argument is a
		// string in the form "Bone N".
		item1.SetSinglePersonData ("c85-01", "01", string.Empty, "Bone 6");
		
		ChapterEventData item2 = new ChapterEventData ();
		// All click words in this file share the last three ClickWordData arguments and vary only
		// the _85_Zi name.
		ClickWordData clickWord2 = new ClickWordData ("que_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The key string pairs the literal NULL with this step's text key, c85-02. The label 02
		// matches that key's suffix.
		item2.SetClickWordData ("NULL,c85-02", clickWord2, "02");
		
		ChapterEventData item4 = new ChapterEventData ();
		item4.SetSinglePersonData ("c85-03", "03", string.Empty, "Bone 11");
		
		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c85-04", "04", string.Empty, "Bone 16");
		
		ChapterEventData item7 = new ChapterEventData ();
		item7.SetSinglePersonData ("c85-05", "05", string.Empty, "Bone 11");
		
		ChapterEventData item8 = new ChapterEventData ();
		ClickWordData clickWord8 = new ClickWordData ("ping_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item8.SetClickWordData ("NULL,c85-06", clickWord8, "06");
		
		ChapterEventData item9 = new ChapterEventData ();
		item9.SetSinglePersonData ("c85-07", "07", string.Empty, "Bone 17");

		
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c85-08", "08", string.Empty, "Bone 10");
		
		ChapterEventData item15 = new ChapterEventData ();
		item15.SetSinglePersonData ("c85-09", "09", string.Empty, "Bone 20");
		
		ChapterEventData item18 = new ChapterEventData ();
		ClickWordData clickWord18 = new ClickWordData ("tuan_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item18.SetClickWordData ("NULL,c85-10", clickWord18, "10");
		
		ChapterEventData item19 = new ChapterEventData ();
		item19.SetSinglePersonData ("c85-11", "11", string.Empty, "Bone 20");
		
		ChapterEventData item20 = new ChapterEventData ();
		item20.SetSinglePersonData ("c85-12", "12", string.Empty, "Bone 9");
		
		ChapterEventData item21 = new ChapterEventData ();
		item21.SetSinglePersonData ("c85-13", "13", string.Empty, "Bone 33");
		
		ChapterEventData item22 = new ChapterEventData ();
		ClickWordData clickWord22 = new ClickWordData ("he_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item22.SetClickWordData ("NULL,c85-14", clickWord22, "14");

		ChapterEventData item23 = new ChapterEventData ();
		item23.SetSinglePersonData ("c85-15", "15", string.Empty, "Bone 36");
		
		ChapterEventData item24 = new ChapterEventData ();
		item24.SetSinglePersonData ("c85-16", "16", string.Empty, "Bone 36");
		
		ChapterEventData item25 = new ChapterEventData ();
		ClickWordData clickWord25 = new ClickWordData ("bu_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item25.SetClickWordData ("NULL,c85-17", clickWord25, "17");
		
		ChapterEventData item26 = new ChapterEventData ();
		item26.SetSinglePersonData ("c85-18", "18", string.Empty, "Bone 7");

		ChapterEventData item27 = new ChapterEventData ();
		item27.SetSinglePersonData ("c85-19", "19", string.Empty, "Bone 33");
		
		ChapterEventData item28 = new ChapterEventData ();
		item28.SetSinglePersonData ("c85-20", "20", string.Empty, "Bone 9");
		
		ChapterEventData item43 = new ChapterEventData ();
		// The jump from item28 to item43 in the variable names leaves no gap in the data: the key
		// c85-21 follows c85-20 directly.
		ClickWordData clickWord43 = new ClickWordData ("ke_85_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item43.SetClickWordData ("NULL,c85-21", clickWord43, "21");
		
		ChapterEventData item44 = new ChapterEventData ();
		item44.SetSinglePersonData ("c85-22", "22", string.Empty, "Bone 11");
		
		ChapterEventData item45 = new ChapterEventData ();
		item45.SetSinglePersonData ("c85-23", "23", string.Empty, "Bone 11");
		
		// The list is created only after every entry is configured, and from this point GetData
		// stops rebuilding.
		EventDataList = new List<ChapterEventData> ();
		
		// The first Add becomes index 0. item2, the first click-word step, lands at index 1.
		EventDataList.Add (item1);
		EventDataList.Add (item2);
		EventDataList.Add (item4);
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
		EventDataList.Add (item26);
		EventDataList.Add (item27);
		EventDataList.Add (item28);
		
		EventDataList.Add (item43);
		EventDataList.Add (item44);
		// item45 (c85-23) is appended last and closes the chapter.
		EventDataList.Add (item45);
	}
}
