/*
 * Builds the chapter 77 event list on first use and caches it in a static field. GetData calls
 * SetData only while the field is null. SetData creates 22 events with the spoken, click-word or
 * aside setter and assigns a new list holding each one once, in order. Later calls return the same
 * list, and each index equals the event number minus one.
 */
using System.Collections.Generic;

public class Chapter77_Data
{
	/// <summary>
	/// Null until the first GetData call; after that it is shared by all callers.
	/// </summary>
	private static List<ChapterEventData> EventDataList;
	
	public Chapter77_Data ()
	{
	
	}
	
	/// <summary>
	/// Returns the cached list object itself, so callers share any changes made to it.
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
		event_1.SetSinglePersonData("c77-01", "01", "", "Bone 13");
		
		ChapterEventData event_2 = new ChapterEventData();//02
		event_2.SetSinglePersonData("c77-02", "02", "", "Bone 29");
		
		ChapterEventData event_3 = new ChapterEventData();//03
		// This spoken event passes "Event" as its fourth value where most others pass a "Bone"
		// value; event_21 does the same.
		event_3.SetSinglePersonData("c77-03", "03", "", "Event");
		
		ChapterEventData event_4 = new ChapterEventData();//04
		ClickWordData giftfor_4 = new ClickWordData("xi_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		// The click-word id is "NULL," joined to "c77-04", and the event number "04" comes after
		// the ClickWordData.
		event_4.SetClickWordData("NULL,c77-04", giftfor_4, "04");
		
		ChapterEventData event_5 = new ChapterEventData();//05
		event_5.SetSinglePersonData("c77-05", "05", "", "Bone 8");
		
		ChapterEventData event_6 = new ChapterEventData();//06
		event_6.SetSinglePersonData("c77-06", "06", "", "Bone 40");
		
		ChapterEventData event_7 = new ChapterEventData();//07
		event_7.SetSinglePersonData("c77-07", "07", "", "Bone 8");
		
		ChapterEventData event_8 = new ChapterEventData();//08
		ClickWordData giftfor_8 = new ClickWordData("jing_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_8.SetClickWordData("NULL,c77-08", giftfor_8, "08");
		
		ChapterEventData event_9 = new ChapterEventData();//09
		event_9.SetSinglePersonData("c77-09", "09", "", "Bone 12");
		
		ChapterEventData event_10 = new ChapterEventData();//10
		ClickWordData giftfor_10 = new ClickWordData("zeng_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_10.SetClickWordData("NULL,c77-10", giftfor_10, "10");
		
		ChapterEventData event_11 = new ChapterEventData();//11
		event_11.SetSinglePersonData("c77-11", "11", "", "Bone 15");
		
		ChapterEventData event_12 = new ChapterEventData();//12
		ClickWordData giftfor_12 = new ClickWordData("yi_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_12.SetClickWordData("NULL,c77-12", giftfor_12, "12");
		
		ChapterEventData event_13 = new ChapterEventData();//13
		// This fourth value contains a space and a second number; event_15 reuses it.
		event_13.SetSinglePersonData("c77-13", "13", "", "Bone 14 1");
		
		ChapterEventData event_14 = new ChapterEventData();//14
		event_14.SetSinglePersonData("c77-14", "14", "", "Bone 15");
		
		ChapterEventData event_15 = new ChapterEventData();//15
		event_15.SetSinglePersonData("c77-15", "15", "", "Bone 14 1");
		
		ChapterEventData event_16 = new ChapterEventData();//16
		ClickWordData giftfor_16 = new ClickWordData("tu_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_16.SetClickWordData("NULL,c77-16", giftfor_16, "16");
		
		ChapterEventData event_17 = new ChapterEventData();//17
		event_17.SetSinglePersonData("c77-17", "17", "", "Bone 12");
		
		ChapterEventData event_18 = new ChapterEventData();//18
		event_18.SetSinglePersonData("c77-18", "18", "", "Bone 38");
		
		ChapterEventData event_19 = new ChapterEventData();//19
		ClickWordData giftfor_19 = new ClickWordData("shi_77_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
		event_19.SetClickWordData("NULL,c77-19", giftfor_19, "19");
		
		ChapterEventData event_20 = new ChapterEventData();//20
		event_20.SetSinglePersonData("c77-20", "20", "", "Bone 39");
		
		ChapterEventData event_21 = new ChapterEventData();//21
		event_21.SetSinglePersonData("c77-21", "21", "", "Event");
		
		ChapterEventData event_22 = new ChapterEventData();//22
		// The closing event is an aside, set with only its id and number.
		event_22.SetAsideData("c77-22", "22");
		
		
		// The list is assigned after all events are configured, so GetData returns a full list.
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
		// Unlike chapters 72 to 76, event_17 is added only once here, so the list has exactly 22
		// entries and event_22 is at index 21.
		EventDataList.Add(event_17);
		EventDataList.Add(event_18);
		EventDataList.Add(event_19);
		EventDataList.Add(event_20);
		EventDataList.Add(event_21);
		EventDataList.Add(event_22);
		
	}
}
