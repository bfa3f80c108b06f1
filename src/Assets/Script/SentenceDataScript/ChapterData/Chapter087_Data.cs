/*
 * Provides chapter 87's ordered event entries. GetData returns a static list and fills it through
 * SetData on the first call. SetData builds single-speaker lines and click-word steps with keys
 * c87-01 to c87-21, then appends them to a new list in call order. The chapter has no aside, so
 * the last entry appended is the single-speaker line c87-21.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter87_Data
{

	/// <summary>
	/// One list shared by all callers. It is null until SetData assigns it.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	/// <summary>
	/// Instances carry no data, because GetData and SetData are static.
	/// </summary>
	public Chapter87_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// The null check is what makes the build happen only once. Later calls skip SetData and
		// return the cached object.
		if (EventDataList == null)
			SetData ();

		return EventDataList;
	}
	
	/// <summary>
	/// Calling this directly discards the cached list and builds a new one with new entry objects.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// Key c87-01 with label 01. In this file each single-speaker call passes string.Empty as
		// its third argument and a "Bone N" string as its fourth.
		item1.SetSinglePersonData ("c87-01", "01", string.Empty, "Bone 14");
		
		ChapterEventData item2 = new ChapterEventData ();
		item2.SetSinglePersonData ("c87-02", "02", string.Empty, "Bone 13");
		
		ChapterEventData item3 = new ChapterEventData ();
		// The click-word steps in this chapter reuse the same last three ClickWordData arguments
		// and change only the _87_Zi name.
		ClickWordData clickWord3 = new ClickWordData ("gan_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The first parameter joins the literal NULL and the step's key, c87-03, with a comma.
		item3.SetClickWordData ("NULL,c87-03", clickWord3, "03");
		
		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c87-04", "04", string.Empty, "Bone 6");
		
		ChapterEventData item7 = new ChapterEventData ();
		ClickWordData clickWord7 = new ClickWordData ("bi_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item7.SetClickWordData ("NULL,c87-05", clickWord7, "05");
		
		ChapterEventData item8 = new ChapterEventData ();
		item8.SetSinglePersonData ("c87-06", "06", string.Empty, "Bone 7");
		
		ChapterEventData item9 = new ChapterEventData ();
		item9.SetSinglePersonData ("c87-07", "07", string.Empty, "Bone 11");

		
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c87-08", "08", string.Empty, "Bone 12");
		
		ChapterEventData item15 = new ChapterEventData ();
		item15.SetSinglePersonData ("c87-09", "09", string.Empty, "Bone 18");
		
		ChapterEventData item18 = new ChapterEventData ();
		item18.SetSinglePersonData ("c87-10", "10", string.Empty, "Bone 31");
		
		ChapterEventData item19 = new ChapterEventData ();
		ClickWordData clickWord19 = new ClickWordData ("tang_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item19.SetClickWordData ("NULL,c87-11", clickWord19, "11");
		
		ChapterEventData item20 = new ChapterEventData ();
		item20.SetSinglePersonData ("c87-12", "12", string.Empty, "Bone 17");
		
		ChapterEventData item21 = new ChapterEventData ();
		ClickWordData clickWord21 = new ClickWordData ("shou_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item21.SetClickWordData ("NULL,c87-13", clickWord21, "13");
		
		// This click-word step directly follows the one for c87-13 and becomes the next list
		// entry.
		ChapterEventData item22 = new ChapterEventData ();
		ClickWordData clickWord22 = new ClickWordData ("hu_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item22.SetClickWordData ("NULL,c87-14", clickWord22, "14");

		ChapterEventData item23 = new ChapterEventData ();
		item23.SetSinglePersonData ("c87-15", "15", string.Empty, "Bone 31");
		
		ChapterEventData item24 = new ChapterEventData ();
		item24.SetSinglePersonData ("c87-16", "16", string.Empty, "Bone 11");
		
		ChapterEventData item25 = new ChapterEventData ();
		ClickWordData clickWord25 = new ClickWordData ("yan_87_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item25.SetClickWordData ("NULL,c87-17", clickWord25, "17");
		
		ChapterEventData item26 = new ChapterEventData ();
		item26.SetSinglePersonData ("c87-18", "18", string.Empty, "Bone 6");
		
		ChapterEventData item27 = new ChapterEventData ();
		item27.SetSinglePersonData ("c87-19", "19", string.Empty, "Bone 10");
		
		ChapterEventData item28 = new ChapterEventData ();
		item28.SetSinglePersonData ("c87-20", "20", string.Empty, "Bone 58");

		ChapterEventData item43 = new ChapterEventData ();
		// item43 continues the key sequence at c87-21 despite the jump in variable numbering.
		item43.SetSinglePersonData ("c87-21", "21", string.Empty, "Bone 6");
		
		// Created only once all entries are ready. GetData's null check fails from this line on.
		EventDataList = new List<ChapterEventData> ();
		
		// Call order fixes indexes. For example, item1 becomes index 0 and item7, the second
		// click-word step, becomes index 4.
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
		
		// item43 (c87-21) is appended last.
		EventDataList.Add (item43);
	}
}
