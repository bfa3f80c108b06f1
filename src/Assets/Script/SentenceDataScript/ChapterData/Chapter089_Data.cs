/*
 * Holds chapter 89's event sequence. GetData builds it once through SetData and then returns the
 * cached static list. SetData creates single-speaker lines, click-word steps and several asides
 * with keys c89-01 to c89-25, and appends them to a new list in call order. Asides are mixed into
 * the middle of the sequence as well as at the end, where the last three entries are all asides.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter89_Data
{

	/// <summary>
	/// Shared static list. It remains null until SetData assigns it.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	/// <summary>
	/// No instance data, because everything is static.
	/// </summary>
	public Chapter89_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// Builds on the first call only. Afterwards every caller gets the same list object.
		if (EventDataList == null)
			SetData ();

		return EventDataList;
	}
	
	/// <summary>
	/// Public rebuild: each call replaces the cached list with a new one built from new entry
	/// objects.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// Key c89-01 with label 01. Single-speaker calls here pass string.Empty as the third
		// argument.
		item1.SetSinglePersonData ("c89-01", "01", string.Empty, "Bone 11");
		
		ChapterEventData item2 = new ChapterEventData ();
		item2.SetSinglePersonData ("c89-02", "02", string.Empty, "Bone 13");
		
		ChapterEventData item3 = new ChapterEventData ();
		// The click words in this file share the same last three constructor arguments and differ
		// only in the _89_Zi name.
		ClickWordData clickWord3 = new ClickWordData ("xiang_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// NULL is the first element of the pair and the step's key, c89-03, is the second.
		item3.SetClickWordData ("NULL,c89-03", clickWord3, "03");
		
		ChapterEventData item5 = new ChapterEventData ();
		item5.SetSinglePersonData ("c89-04", "04", string.Empty, "Bone 49");
		
		ChapterEventData item7 = new ChapterEventData ();
		item7.SetSinglePersonData ("c89-05", "05", string.Empty, "Bone 8");
		
		ChapterEventData item8 = new ChapterEventData ();
		item8.SetSinglePersonData ("c89-06", "06", string.Empty, "Bone 6");
		
		ChapterEventData item9 = new ChapterEventData ();
		item9.SetSinglePersonData ("c89-07", "07", string.Empty, "Bone 57");

		
		ChapterEventData item14 = new ChapterEventData ();
		item14.SetSinglePersonData ("c89-08", "08", string.Empty, "Bone 57");
		
		ChapterEventData item15 = new ChapterEventData ();
		// The first aside in this chapter sits mid-sequence at key c89-09. Asides need only a key
		// and a label.
		item15.SetAsideData ("c89-09", "09");
		
		ChapterEventData item18 = new ChapterEventData ();
		ClickWordData clickWord18 = new ClickWordData ("lian_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item18.SetClickWordData ("NULL,c89-10", clickWord18, "10");
		
		ChapterEventData item19 = new ChapterEventData ();
		item19.SetSinglePersonData ("c89-11", "11", string.Empty, "Bone 7");
		
		ChapterEventData item20 = new ChapterEventData ();
		// Another mid-chapter aside, at c89-12, placed between two click-word steps.
		item20.SetAsideData ("c89-12", "12");
		
		ChapterEventData item21 = new ChapterEventData ();
		ClickWordData clickWord21 = new ClickWordData ("ka_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item21.SetClickWordData ("NULL,c89-13", clickWord21, "13");
		
		ChapterEventData item22 = new ChapterEventData ();
		item22.SetSinglePersonData ("c89-14", "14", string.Empty, "Bone 7");
		
		ChapterEventData item23 = new ChapterEventData ();
		ClickWordData clickWord23 = new ClickWordData ("mu_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item23.SetClickWordData ("NULL,c89-15", clickWord23, "15");

		// Two click-word steps follow each other here, c89-15 and c89-16.
		ChapterEventData item24 = new ChapterEventData ();
		ClickWordData clickWord24 = new ClickWordData ("yang_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item24.SetClickWordData ("NULL,c89-16", clickWord24, "16");
		
		ChapterEventData item25 = new ChapterEventData ();
		item25.SetSinglePersonData ("c89-17", "17", string.Empty, "Bone 11");
		
		ChapterEventData item26 = new ChapterEventData ();
		item26.SetSinglePersonData ("c89-18", "18", string.Empty, "Bone 6");
		
		ChapterEventData item27 = new ChapterEventData ();
		ClickWordData clickWord27 = new ClickWordData ("shan_89_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		item27.SetClickWordData ("NULL,c89-19", clickWord27, "19");
		
		ChapterEventData item28 = new ChapterEventData ();
		item28.SetAsideData ("c89-20", "20");

		ChapterEventData item43 = new ChapterEventData ();
		item43.SetSinglePersonData ("c89-21", "21", string.Empty, "Bone 11");
		
		ChapterEventData item44 = new ChapterEventData ();
		item44.SetSinglePersonData ("c89-22", "22", string.Empty, "Bone 10");
		
		ChapterEventData item45 = new ChapterEventData ();
		// From c89-23 through c89-25 the chapter ends with three consecutive asides.
		item45.SetAsideData ("c89-23", "23");
		
		ChapterEventData item46 = new ChapterEventData ();
		item46.SetAsideData ("c89-24", "24");
		
		ChapterEventData item47 = new ChapterEventData ();
		item47.SetAsideData ("c89-25", "25");
		
		// Assigned after every entry is configured. From here on GetData no longer rebuilds.
		EventDataList = new List<ChapterEventData> ();
		
		// Index follows call order. For example, item15, the aside c89-09, lands at index 8.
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
		EventDataList.Add (item45);
		EventDataList.Add (item46);
		// item47, the aside c89-25, is the final Add.
		EventDataList.Add (item47);
	}
}
