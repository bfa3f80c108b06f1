/*
 * Creates the chapter 74 events and keeps them in a static list that GetData builds on first use.
 * GetData checks the field, runs SetData only when it is null, and returns the list. SetData fills
 * 28 events with the spoken, click-word or aside setter and then assigns a fresh list in play
 * order. The list holds 29 entries because event_17 is added twice.
 */
using System.Collections.Generic;

public class Chapter74_Data
{
	/// <summary>
	/// Once set, it is shared by all callers for the life of the process; nothing in this class
	/// sets it back to null.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter74_Data ()
	{
	
	}
	
	/// <summary>
	/// The same list object is returned on each call, so edits by one caller show up for all
	/// others.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (EventDataList == null)
		{
			SetData();
		}
		return EventDataList;
	}
	
	/// <summary>
	/// A direct call rebuilds every event and swaps in a new list; the list handed out earlier is a
	/// separate object and is left as it was.
	/// </summary>
	public static void SetData()
	{
			
		ChapterEventData event_1 = new ChapterEventData();//01
		// Spoken events take the id "c74-NN", the same NN as the number, an empty third argument
		// and a per-event fourth value, e.g. event 1 passes "c74-01", "01", "", "Bone 10".
		event_1.SetSinglePersonData("c74-01", "01", "", "Bone 10");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		event_2.SetSinglePersonData("c74-02", "02", "", "Bone 15");
		
		ChapterEventData event_3 = new ChapterEventData();//03
		// This fourth value has a suffix after the number, unlike most spoken events here; event_5
		// uses the same value.
		event_3.SetSinglePersonData("c74-03", "03", "", "Bone 14mw");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		ClickWordData giftfor_4 = new ClickWordData("jian_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The click-word id is "NULL," followed by the event id, with the event number passed
		// last.
		event_4.SetClickWordData("NULL,c74-04", giftfor_4, "04");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		event_5.SetSinglePersonData("c74-05", "05", "", "Bone 14mw");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		ClickWordData giftfor_6 = new ClickWordData("zong_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_6.SetClickWordData("NULL,c74-06", giftfor_6, "06");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		event_7.SetSinglePersonData("c74-07", "07", "", "Bone 16");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		event_8.SetSinglePersonData("c74-08", "08", "", "Bone 24");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		ClickWordData giftfor_9 = new ClickWordData("qiao_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_9.SetClickWordData("NULL,c74-09", giftfor_9, "09");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		event_10.SetSinglePersonData("c74-10", "10", "", "Bone 27");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		ClickWordData giftfor_11 = new ClickWordData("cong_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_11.SetClickWordData("NULL,c74-11", giftfor_11, "11");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		event_12.SetSinglePersonData("c74-12", "12", "", "Bone 12");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		event_13.SetSinglePersonData("c74-13", "13", "", "Bone 15");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		event_14.SetSinglePersonData("c74-14", "14", "", "Bone 6");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		event_15.SetSinglePersonData("c74-15", "15", "", "Bone 10");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		event_16.SetSinglePersonData("c74-16", "16", "", "Bone 12");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c74-17", "17", "", "Bone 31");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		event_18.SetSinglePersonData("c74-18", "18", "", "Bone 32");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		// This aside event sits between spoken events and carries only its id and number.
		event_19.SetAsideData("c74-19", "19");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c74-20", "20", "", "Bone 28");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c74-21", "21", "", "Bone 9");
		
		ChapterEventData event_22 = new ChapterEventData();//22
		event_22.SetSinglePersonData("c74-22", "22", "", "Bone 12");
		
		ChapterEventData event_23 = new ChapterEventData();//23
		event_23.SetSinglePersonData("c74-23", "23", "", "Bone 30");
		
		ChapterEventData event_24 = new ChapterEventData();//24
		// As with the earlier click-word events, only the first ClickWordData argument differs.
		ClickWordData giftfor_24 = new ClickWordData("ya_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_24.SetClickWordData("NULL,c74-24", giftfor_24, "24");

		ChapterEventData event_25 = new ChapterEventData();//25
		event_25.SetSinglePersonData("c74-25", "25", "", "Bone 6");
		
		ChapterEventData event_26 = new ChapterEventData();//26
		ClickWordData giftfor_26 = new ClickWordData("pian_74_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_26.SetClickWordData("NULL,c74-26", giftfor_26, "26");
		
		ChapterEventData event_27 = new ChapterEventData();//27
		event_27.SetSinglePersonData("c74-27", "27", "", "Bone 30");
		
		ChapterEventData event_28 = new ChapterEventData();//28
		event_28.SetSinglePersonData("c74-28", "28", "", "Bone 9");
		
		
		// The list is built only after all 28 events are filled, so GetData gets a complete list.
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
		// From the repeated event_17 on, the index equals the event number: event_19, the aside,
		// is at index 19 and event_28 is at 28.
		EventDataList.Add(event_17); // hide event_answer_17
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		EventDataList.Add(event_22);
		EventDataList.Add(event_23);
		EventDataList.Add(event_24);
		EventDataList.Add(event_25);
		EventDataList.Add(event_26);
		EventDataList.Add(event_27);
		EventDataList.Add(event_28);
		
		
	}
}
