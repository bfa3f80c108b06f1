/*
 * Holds the chapter 75 event sequence, built on first request and cached in a static field.
 * GetData runs SetData only while the field is null. SetData creates 21 events, sets each up as
 * spoken, click-word or aside, and stores them in a new list in order. The list ends with 22
 * entries because event_17 is added twice.
 */
using System.Collections.Generic;

public class Chapter75_Data
{
	/// <summary>
	/// Null before the first build; after that it is the single list that GetData returns.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter75_Data ()
	{
	
	}
	
	/// <summary>
	/// The caller gets the cached list by reference, so modifying it changes the data for every
	/// later caller.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (EventDataList == null)
		{
			SetData();
		}
		return EventDataList;
	}
	
	public static void SetData()
	{
			
		ChapterEventData event_1 = new ChapterEventData();//01
		// Spoken events pair "c75-NN" with "NN" and leave the third argument empty, e.g. event 1
		// passes "c75-01" and "01".
		event_1.SetSinglePersonData("c75-01", "01", "", "Bone 6");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		ClickWordData giftfor_2 = new ClickWordData("cuo_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The click-word setter takes "NULL," plus the event id first, the ClickWordData second
		// and the event number last.
		event_2.SetClickWordData("NULL,c75-02", giftfor_2, "02");
		
		ChapterEventData event_3 = new ChapterEventData();//03
		event_3.SetSinglePersonData("c75-03", "03", "", "Bone 8");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		event_4.SetSinglePersonData("c75-04", "04", "", "Bone 8");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		event_5.SetSinglePersonData("c75-05", "05", "", "Bone 11");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		event_6.SetSinglePersonData("c75-06", "06", "", "Bone 8");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		ClickWordData giftfor_7 = new ClickWordData("jing_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_7.SetClickWordData("NULL,c75-07", giftfor_7, "07");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		// Aside events carry only the id and the event number; up to this point the index still
		// equals the number minus one, so this one is at index 7.
		event_8.SetAsideData("c75-08", "08");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		event_9.SetSinglePersonData("c75-09", "09", "", "Bone 12");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		ClickWordData giftfor_10 = new ClickWordData("bai_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_10.SetClickWordData("NULL,c75-10", giftfor_10, "10");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		event_11.SetSinglePersonData("c75-11", "11", "", "Bone 14");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		event_12.SetSinglePersonData("c75-12", "12", "", "Bone 14");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		ClickWordData giftfor_13 = new ClickWordData("shi_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_13.SetClickWordData("NULL,c75-13", giftfor_13, "13");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		event_14.SetSinglePersonData("c75-14", "14", "", "Bone 6");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		event_15.SetSinglePersonData("c75-15", "15", "", "Bone 14");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		ClickWordData giftfor_16 = new ClickWordData("kong_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_16.SetClickWordData("NULL,c75-16", giftfor_16, "16");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c75-17", "17", "", "Bone 11");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		ClickWordData giftfor_18 = new ClickWordData("ti_75_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_18.SetClickWordData("NULL,c75-18", giftfor_18, "18");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		event_19.SetSinglePersonData("c75-19", "19", "", "Bone 18");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c75-20", "20", "", "Bone 19");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c75-21", "21", "", "Bone 6");
		
		
		// The list is assigned after every event is configured, so the field changes from null to
		// a complete list in one step.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add(event_1);
		EventDataList.Add(event_2);
		EventDataList.Add(event_3);
		EventDataList.Add(event_4);
		EventDataList.Add(event_5);
		EventDataList.Add(event_6);
		EventDataList.Add(event_7);
		EventDataList.Add(event_8);
		EventDataList.Add(event_9);
		EventDataList.Add(event_10);
		EventDataList.Add(event_11);
		EventDataList.Add(event_12);
		EventDataList.Add(event_13);
		EventDataList.Add(event_14);
		EventDataList.Add(event_15);
		EventDataList.Add(event_16);
		EventDataList.Add(event_17);
		// The second event_17 pushes the remaining events up one slot: event_18 is at index 18 and
		// event_21, the last, is at 21.
		EventDataList.Add(event_17); // hide event_answer_17
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		
	}
}
