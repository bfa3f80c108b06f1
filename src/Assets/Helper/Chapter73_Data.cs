/*
 * Supplies the chapter 73 event list, built once and then served from a static cache. On the first
 * GetData call the field is still null, so SetData runs. SetData creates 24 events, fills each
 * with a spoken, click-word or aside setter, and assigns a new list of them in order. Every later
 * call returns that same list, which has 25 entries because event_17 appears twice.
 */
using System.Collections.Generic;

public class Chapter73_Data
{
	/// <summary>
	/// Stays null until SetData runs; GetData tests it to decide whether to build.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	/// <summary>
	/// All members are static; creating an instance neither builds nor reads the data.
	/// </summary>
	public Chapter73_Data ()
	{
	
	}
	
	public static List<ChapterEventData> GetData()
	{
		if (EventDataList == null)
		{
			SetData();
		}
		return EventDataList;
	}
	
	/// <summary>
	/// Public, so calling it directly builds fresh events and replaces the cached list; callers
	/// that already hold the old list keep the old events.
	/// </summary>
	public static void SetData()
	{
			
		ChapterEventData event_1 = new ChapterEventData();//01
		event_1.SetSinglePersonData("c73-01", "01", "", "Bone 10");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		// Only the first argument changes between click-word events; the other three repeat across
		// the file.
		ClickWordData giftfor_2 = new ClickWordData("ban_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The id string is "NULL," plus the event id, and the event number is the last argument
		// rather than the second.
		event_2.SetClickWordData("NULL,c73-02", giftfor_2, "02");
		
		ChapterEventData event_3 = new ChapterEventData();//03
		event_3.SetSinglePersonData("c73-03", "03", "", "Bone 12");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		event_4.SetSinglePersonData("c73-04", "04", "", "Bone 7");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		event_5.SetSinglePersonData("c73-05", "05", "", "Bone 7");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		ClickWordData giftfor_6 = new ClickWordData("guo_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_6.SetClickWordData("NULL,c73-06", giftfor_6, "06");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		event_7.SetSinglePersonData("c73-07", "07", "", "Bone 6");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		ClickWordData giftfor_8 = new ClickWordData("cheng_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_8.SetClickWordData("NULL,c73-08", giftfor_8, "08");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		event_9.SetSinglePersonData("c73-09", "09", "", "Bone 7");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		event_10.SetSinglePersonData("c73-10", "10", "", "Bone 12");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		ClickWordData giftfor_11 = new ClickWordData("duan_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_11.SetClickWordData("NULL,c73-11", giftfor_11, "11");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		event_12.SetSinglePersonData("c73-12", "12", "", "Bone 10");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		ClickWordData giftfor_13 = new ClickWordData("ding_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_13.SetClickWordData("NULL,c73-13", giftfor_13, "13");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		event_14.SetSinglePersonData("c73-14", "14", "", "Bone 9");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		ClickWordData giftfor_15 = new ClickWordData("zhang_73_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_15.SetClickWordData("NULL,c73-15", giftfor_15, "15");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		event_16.SetSinglePersonData("c73-16", "16", "", "Bone 12");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c73-17", "17", "", "Bone 7");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		event_18.SetSinglePersonData("c73-18", "18", "", "Bone 27");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		// Unlike the other spoken events, this one passes "Event" as the fourth argument instead
		// of a "Bone" value.
		event_19.SetSinglePersonData("c73-19", "19", "", "Event");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c73-20", "20", "", "Bone 21");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c73-21", "21", "", "Bone 6");
		
		ChapterEventData event_22 = new ChapterEventData();//22
		event_22.SetSinglePersonData("c73-22", "22", "", "Bone 10");
		
		ChapterEventData event_23 = new ChapterEventData();//23
		event_23.SetSinglePersonData("c73-23", "23", "", "Bone 12");
		
		ChapterEventData event_24 = new ChapterEventData();//24
		// The aside setter takes only the id and the event number, with no third or fourth
		// argument.
		event_24.SetAsideData("c73-24", "24");

		
		
		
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
		// The repeated event_17 shifts the rest by one slot: event_18 lands at index 18 and
		// event_24 at index 24, the last of 25 entries.
		EventDataList.Add(event_17); // hide event_answer_17
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		EventDataList.Add(event_22);
		EventDataList.Add(event_23);
		EventDataList.Add(event_24);
		
		
	}
}
