/*
 * Provides the chapter 76 events as one cached, ordered list. The first GetData call finds the
 * static field null and runs SetData. SetData makes 23 events, configures each with a spoken or
 * click-word setter, and assigns a new list of them. Every later call returns that same list.
 * Because event_17 is added twice, the list has 24 entries.
 */
using System.Collections.Generic;

public class Chapter76_Data
{
	/// <summary>
	/// Set once by SetData and then read by every GetData call.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter76_Data ()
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
	/// Public, so it can be called directly to rebuild; doing so creates new event objects and
	/// replaces the cached list.
	/// </summary>
	public static void SetData()
	{
			
		ChapterEventData event_1 = new ChapterEventData();//01
		// Each spoken event passes "c76-NN", the matching "NN", an empty string and its own fourth
		// value.
		event_1.SetSinglePersonData("c76-01", "01", "", "Bone 8");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		event_2.SetSinglePersonData("c76-02", "02", "", "Bone 11");

		ChapterEventData event_3 = new ChapterEventData();//03
		event_3.SetSinglePersonData("c76-03", "03", "", "Bone 13");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		ClickWordData giftfor_4 = new ClickWordData("fu_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// Click-word events put "NULL," before the event id and the event number last; the three
		// trailing ClickWordData arguments are shared by all of them.
		event_4.SetClickWordData("NULL,c76-04", giftfor_4, "04");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		event_5.SetSinglePersonData("c76-05", "05", "", "Bone 11");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		ClickWordData giftfor_6 = new ClickWordData("ren_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_6.SetClickWordData("NULL,c76-06", giftfor_6, "06");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		// Two click-word events, event_6 and event_7, run back to back here with no spoken event
		// between them.
		ClickWordData giftfor_7 = new ClickWordData("he_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_7.SetClickWordData("NULL,c76-07", giftfor_7, "07");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		event_8.SetSinglePersonData("c76-08", "08", "", "Bone 12");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		event_9.SetSinglePersonData("c76-09", "09", "", "Bone 11");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		ClickWordData giftfor_10 = new ClickWordData("xin_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_10.SetClickWordData("NULL,c76-10", giftfor_10, "10");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		event_11.SetSinglePersonData("c76-11", "11", "", "Bone 14mw");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		event_12.SetSinglePersonData("c76-12", "12", "", "Bone 7");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		event_13.SetSinglePersonData("c76-13", "13", "", "Bone 26");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		ClickWordData giftfor_14 = new ClickWordData("jiao_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_14.SetClickWordData("NULL,c76-14", giftfor_14, "14");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		event_15.SetSinglePersonData("c76-15", "15", "", "Bone 8");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		event_16.SetSinglePersonData("c76-16", "16", "", "Bone 30");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c76-17", "17", "", "Bone 31");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		ClickWordData giftfor_18 = new ClickWordData("tong_76_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_18.SetClickWordData("NULL,c76-18", giftfor_18, "18");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		event_19.SetSinglePersonData("c76-19", "19", "", "Bone 15");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c76-20", "20", "", "Bone 31");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c76-21", "21", "", "Bone 16");
		
		ChapterEventData event_22 = new ChapterEventData();//22
		event_22.SetSinglePersonData("c76-22", "22", "", "Bone 31");
		
		ChapterEventData event_23 = new ChapterEventData();//23
		event_23.SetSinglePersonData("c76-23", "23", "", "Bone 14mw");
		
		
		// No aside event is created in this chapter; every entry comes from the spoken or
		// click-word setter.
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
		// Because of the repeat, events after 17 sit at the index equal to their number: event_18
		// at 18, event_23 at 23.
		EventDataList.Add(event_17); // hide event_answer_17
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		EventDataList.Add(event_22);
		EventDataList.Add(event_23);
		
	}
}
