/*
 * Builds the ordered list of chapter 72 events once and caches it in a static field. On its first
 * call GetData finds the field null and runs SetData. SetData creates each event, fills it through
 * a ChapterEventData setter, then assigns a new list holding the events in play order. Later calls
 * return that same list. Because event_17 is added twice, the list has 23 entries for 22 events.
 */
using System.Collections.Generic;

public class Chapter72_Data
{
	/// <summary>
	/// Null until SetData first runs; after that it is the list every GetData call returns.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter72_Data ()
	{
	
	}
	
	/// <summary>
	/// Returns the cached list itself, not a copy, so any change a caller makes to it is seen by
	/// every later caller.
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
			
		// Spoken events pass an id built from the chapter and the two-digit event number, then
		// that number alone, e.g. "c72-01" and "01"; the third argument is empty for all of them
		// in this file.
		ChapterEventData event_1 = new ChapterEventData();//01
		event_1.SetSinglePersonData("c72-01", "01", "", "Bone 12");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		event_2.SetSinglePersonData("c72-02", "02", "", "Bone 8");
		
		ChapterEventData event_3 = new ChapterEventData();//03
		event_3.SetSinglePersonData("c72-03", "03", "", "Bone 7");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		event_4.SetSinglePersonData("c72-04", "04", "", "Bone 6");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		ClickWordData giftfor_5 = new ClickWordData("quan_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// Click-word events pass "NULL," joined to the event id and put the event number last; the
		// three trailing ClickWordData arguments are the same for every such event here.
		event_5.SetClickWordData("NULL,c72-05", giftfor_5, "05");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		event_6.SetSinglePersonData("c72-06", "06", "", "Bone 9");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		ClickWordData giftfor_7 = new ClickWordData("ku_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_7.SetClickWordData("NULL,c72-07", giftfor_7, "07");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		event_8.SetSinglePersonData("c72-08", "08", "", "Bone 7");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		event_9.SetSinglePersonData("c72-09", "09", "", "Bone 12");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		event_10.SetSinglePersonData("c72-10", "10", "", "Bone 12");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		event_11.SetSinglePersonData("c72-11", "11", "", "Bone 7");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		event_12.SetSinglePersonData("c72-12", "12", "", "Bone 14");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		ClickWordData giftfor_13 = new ClickWordData("chuan_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_13.SetClickWordData("NULL,c72-13", giftfor_13, "13");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		event_14.SetSinglePersonData("c72-14", "14", "", "Bone 16");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		event_15.SetSinglePersonData("c72-15", "15", "", "Bone 25");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		ClickWordData giftfor_16 = new ClickWordData("jia_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_16.SetClickWordData("NULL,c72-16", giftfor_16, "16");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c72-17", "17", "", "Bone 26");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		ClickWordData giftfor_18 = new ClickWordData("xia_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_18.SetClickWordData("NULL,c72-18", giftfor_18, "18");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		event_19.SetSinglePersonData("c72-19", "19", "", "Bone 6");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c72-20", "20", "", "Bone 14");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c72-21", "21", "", "Bone 10");
		
		ChapterEventData event_22 = new ChapterEventData();//22
		ClickWordData giftfor_22 = new ClickWordData("xiao_72_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_22.SetClickWordData("NULL,c72-22", giftfor_22, "22");
		
		// The list is assigned only after every event is filled, so the field goes from null
		// straight to a complete list.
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
		EventDataList.Add(event_17); // hide event_answer_17
		// event_17 takes two slots, so from here on each event sits at the index equal to its
		// number: event_18 at 18, event_22 at 22.
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		EventDataList.Add(event_22);
		
	}
}
