/*
 * Builds and caches the ordered event entries for chapter 88. GetData hands out a static list and
 * triggers SetData on first access while that list is null. SetData configures single-speaker
 * lines, click-word steps and a final aside with keys c88-01 to c88-23, then appends them to a new
 * list in the order of the Add calls. Most single-speaker lines pass a "Bone N" string as the
 * fourth argument.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter88_Data
{

	/// <summary>
	/// Null before the first build. Afterwards it holds the list every caller shares.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// No instance state, because all members used are static.
	/// </summary>
	public Chapter88_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// The only trigger for building. Once assigned, the same list is returned on every call.
		if (EventDataList == null)
			SetData ();

		return EventDataList;
	}
	
	/// <summary>
	/// Rebuilds all entries and swaps in a new list whenever it is called, not only on first use.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// Key c88-01 with the matching label 01. The third argument stays empty for every
		// single-speaker entry here.
		item1.SetSinglePersonData ("c88-01", "01", string.Empty, "Bone 20");
		
		ChapterEventData item2 = new ChapterEventData ();
		item2.SetSinglePersonData ("c88-02", "02", string.Empty, "Bone 13");
		
		ChapterEventData item3 = new ChapterEventData ();
		item3.SetSinglePersonData ("c88-03", "03", string.Empty, "Bone 23");

		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c88-04", "04", string.Empty, "Bone 15");
		
		ChapterEventData item7 = new ChapterEventData ();
		// This is the chapter's first click-word step, at key c88-05. Like the others it shares
		// the last three ClickWordData arguments and varies only the _88_Zi name.
		ClickWordData clickWord7 = new ClickWordData ("gou_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The pair passes the literal NULL first and this step's key, c88-05, second.
		item7.SetClickWordData ("NULL,c88-05", clickWord7, "05");
		
		ChapterEventData item8 = new ChapterEventData ();
		item8.SetSinglePersonData ("c88-06", "06", string.Empty, "Bone 24");
		
		ChapterEventData item9 = new ChapterEventData ();
		item9.SetSinglePersonData ("c88-07", "07", string.Empty, "Bone 15");

		
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c88-08", "08", string.Empty, "Bone 31");
		
		ChapterEventData item15 = new ChapterEventData ();
		item15.SetSinglePersonData ("c88-09", "09", string.Empty, "Bone 12");
		
		ChapterEventData item18 = new ChapterEventData ();
		ClickWordData clickWord18 = new ClickWordData ("shang_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item18.SetClickWordData ("NULL,c88-10", clickWord18, "10");
		
		ChapterEventData item19 = new ChapterEventData ();
		item19.SetSinglePersonData ("c88-11", "11", string.Empty, "Bone 6");
		
		ChapterEventData item20 = new ChapterEventData ();
		ClickWordData clickWord20 = new ClickWordData ("ge_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item20.SetClickWordData ("NULL,c88-12", clickWord20, "12");
		
		ChapterEventData item21 = new ChapterEventData ();
		item21.SetSinglePersonData ("c88-13", "13", string.Empty, "Bone 15");
		
		ChapterEventData item22 = new ChapterEventData ();
		ClickWordData clickWord22 = new ClickWordData ("ding_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item22.SetClickWordData ("NULL,c88-14", clickWord22, "14");
		
		// Two click-word steps run back to back here, c88-14 and then c88-15.
		ChapterEventData item23 = new ChapterEventData ();
		ClickWordData clickWord23 = new ClickWordData ("ti_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item23.SetClickWordData ("NULL,c88-15", clickWord23, "15");

		ChapterEventData item24 = new ChapterEventData ();
		item24.SetSinglePersonData ("c88-16", "16", string.Empty, "Bone 49");
		
		ChapterEventData item25 = new ChapterEventData ();
		item25.SetSinglePersonData ("c88-17", "17", string.Empty, "Bone 28");
		
		ChapterEventData item26 = new ChapterEventData ();
		ClickWordData clickWord26 = new ClickWordData ("zheng_88_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item26.SetClickWordData ("NULL,c88-18", clickWord26, "18");
		
		ChapterEventData item27 = new ChapterEventData ();
		item27.SetSinglePersonData ("c88-19", "19", string.Empty, "8_11");
		
		ChapterEventData item28 = new ChapterEventData ();
		item28.SetSinglePersonData ("c88-20", "20", string.Empty, "Bone 49");

		ChapterEventData item43 = new ChapterEventData ();
		item43.SetSinglePersonData ("c88-21", "21", string.Empty, "Bone 30");
		
		ChapterEventData item44 = new ChapterEventData ();
		item44.SetSinglePersonData ("c88-22", "22", string.Empty, "Bone 49");
		
		ChapterEventData item45 = new ChapterEventData ();
		// The aside takes only the key c88-23 and label 23.
		item45.SetAsideData ("c88-23", "23");
		
		// Assigned only after all entries are configured, which ends the null state GetData
		// checks.
		EventDataList = new List<ChapterEventData> ();
		
		// The order of the Add calls sets each index. For example, item7 (c88-05) lands at index
		// 4.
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
		
		EventDataList.Add (item43);
		EventDataList.Add (item44);
		// The aside item45 is appended last, closing the chapter.
		EventDataList.Add (item45);
	}
}
