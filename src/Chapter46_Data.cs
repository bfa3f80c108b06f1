/// <summary>
/// Builds and caches the ordered list of 33 ChapterEventData entries for chapter 46, made with
/// SetSinglePersonData and SetClickWordData only; no aside entries appear. GetData calls SetData
/// when the static field is null and returns that stored list on every later call. SetData
/// configures all entries, then creates the list and adds eventData0 to eventData32 in that order.
/// So index n holds ID c46-(n+1) with second argument n+1. Each single-person entry from c46-20 on
/// passes string.Empty as its third argument.
/// </summary>
public class Chapter46_Data
{
	/// <summary>
	/// Null until SetData runs; GetData uses that null as its only build check.
	/// </summary>
	private static System.Collections.Generic.List<ChapterEventData> EventDataList;

	/// <summary>
	/// Empty; nothing is stored per instance.
	/// </summary>
	public Chapter46_Data ()
	{
	}
	
	/// <summary>
	/// Returns the shared list object rather than a copy, so edits a caller makes persist for every
	/// later caller.
	/// </summary>
	public static System.Collections.Generic.List<ChapterEventData> GetData()
	{
		if(EventDataList == null)
		{
			SetData();	
		}
		
		return EventDataList;
	}
	
	/// <summary>
	/// Each call builds new objects and replaces the field. A list handed out before keeps its old
	/// entries.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData eventData0 = new ChapterEventData();
		// c46-01, with key 1, sits at index 0; the second argument tracks the ID number throughout
		// this file.
		eventData0.SetSinglePersonData("c46-01","1","XiaoBai","Bone 9");
		
		ChapterEventData eventData1 = new ChapterEventData();
		eventData1.SetSinglePersonData("c46-02","2","Monkey","Bone 15");
		
		ChapterEventData eventData2 = new ChapterEventData();
		eventData2.SetSinglePersonData("c46-03","3","TangSen","Bone 7");
		
		ChapterEventData eventData3 = new ChapterEventData();
		eventData3.SetSinglePersonData("c46-04","4","BaJie","Bone 11");
		
		
		ChapterEventData eventData4 = new ChapterEventData();
		// The local cwData5 serves eventData4. Each ClickWordData local's suffix follows the ID
		// number, not the entry index, and the local is used only on the next line.
		ClickWordData cwData5 = new ClickWordData("gan_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// Click-word IDs are the pair NULL,c46-05, and the last argument, 5, is the ID number
		// again.
		eventData4.SetClickWordData("NULL,c46-05",cwData5,"5");
		
		ChapterEventData eventData5 = new ChapterEventData();
		eventData5.SetSinglePersonData("c46-06","6","Monkey","Bone 15");
		
		ChapterEventData eventData6 = new ChapterEventData();
		eventData6.SetSinglePersonData("c46-07","7","BaJie","Bone 11");
		
		ChapterEventData eventData7 = new ChapterEventData();
		ClickWordData cwData8 = new ClickWordData("han_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData7.SetClickWordData("NULL,c46-08",cwData8,"8");
		
		ChapterEventData eventData8 = new ChapterEventData();
		eventData8.SetSinglePersonData("c46-09","9","TangSen","Bone 7");
		
		ChapterEventData eventData9 = new ChapterEventData();
		eventData9.SetSinglePersonData("c46-10","10","BaiGu","Bone 20");
		
		ChapterEventData eventData10 = new ChapterEventData();
		eventData10.SetSinglePersonData("c46-11","11","XiaoBai","Bone 9");
		
		ChapterEventData eventData11 = new ChapterEventData();
		eventData11.SetSinglePersonData("c46-12","12","TangSen","Bone 7");
		
		ChapterEventData eventData12 = new ChapterEventData();
		ClickWordData cwData13 = new ClickWordData("chui_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData12.SetClickWordData("NULL,c46-13",cwData13,"13");
		
		ChapterEventData eventData13 = new ChapterEventData();
		eventData13.SetSinglePersonData("c46-14","14","Monkey","Bone 3");
		
		ChapterEventData eventData14 = new ChapterEventData();
		ClickWordData cwData15 = new ClickWordData("quan_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData14.SetClickWordData("NULL,c46-15",cwData15,"15");
		
		ChapterEventData eventData15 = new ChapterEventData();
		eventData15.SetSinglePersonData("c46-16","16","MoWang","Bone 3");
		
		ChapterEventData eventData16 = new ChapterEventData();
		// Three HeiYing entries in a row, c46-17 to c46-19, share the same fourth argument.
		eventData16.SetSinglePersonData("c46-17","17","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData17 = new ChapterEventData();
		eventData17.SetSinglePersonData("c46-18","18","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData18 = new ChapterEventData();
		eventData18.SetSinglePersonData("c46-19","19","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData19 = new ChapterEventData();
		// The third argument is string.Empty here and in each later single-person entry. What is
		// done with it is decided inside SetSinglePersonData.
		eventData19.SetSinglePersonData("c46-20","20",string.Empty,"Bone 9");
		
		ChapterEventData eventData20 = new ChapterEventData();
		ClickWordData cwData21 = new ClickWordData("he_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData20.SetClickWordData("NULL,c46-21",cwData21,"21");
		
		ChapterEventData eventData21 = new ChapterEventData();
		eventData21.SetSinglePersonData("c46-22","22",string.Empty,"Bone 12");
		
		ChapterEventData eventData22 = new ChapterEventData();
		eventData22.SetSinglePersonData("c46-23","23",string.Empty,"Bone 12");
		
		ChapterEventData eventData23 = new ChapterEventData();
		eventData23.SetSinglePersonData("c46-24","24",string.Empty,"Bone 12");
		
		ChapterEventData eventData24 = new ChapterEventData();
		eventData24.SetSinglePersonData("c46-25","25",string.Empty,"Bone 12");
		
		ChapterEventData eventData25 = new ChapterEventData();
		eventData25.SetSinglePersonData("c46-26","26",string.Empty,"Bone 9");
		
		ChapterEventData eventData26 = new ChapterEventData();
		ClickWordData cwData27 = new ClickWordData("shui_46_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// Last click-word entry, c46-27 at index 26. Like the others, it differs only in the first
		// ClickWordData argument.
		eventData26.SetClickWordData("NULL,c46-27",cwData27,"27");
		
		ChapterEventData eventData27 = new ChapterEventData();
		eventData27.SetSinglePersonData("c46-28","28",string.Empty,"Bone 14");
		
		ChapterEventData eventData28 = new ChapterEventData();
		eventData28.SetSinglePersonData("c46-29","29",string.Empty,"Bone 12");
		
		ChapterEventData eventData29 = new ChapterEventData();
		eventData29.SetSinglePersonData("c46-30","30",string.Empty,"Bone 12");
		
		ChapterEventData eventData30 = new ChapterEventData();
		eventData30.SetSinglePersonData("c46-31","31",string.Empty,"Bone 12");
		
		ChapterEventData eventData31 = new ChapterEventData();
		eventData31.SetSinglePersonData("c46-32","32",string.Empty,"Bone 9");
		
		ChapterEventData eventData32 = new ChapterEventData();
		eventData32.SetSinglePersonData("c46-33","33",string.Empty,"Bone 12");
		
		// Assigned before the Adds, so the field is non-null while entries are still being added.
		EventDataList = new System.Collections.Generic.List<ChapterEventData>();
		EventDataList.Add(eventData0);
		EventDataList.Add(eventData1);
		EventDataList.Add(eventData2);
		EventDataList.Add(eventData3);
		EventDataList.Add(eventData4);
		EventDataList.Add(eventData5);
		EventDataList.Add(eventData6);
		EventDataList.Add(eventData7);
		EventDataList.Add(eventData8);
		EventDataList.Add(eventData9);
		EventDataList.Add(eventData10);
		EventDataList.Add(eventData11);
		EventDataList.Add(eventData12);
		EventDataList.Add(eventData13);
		EventDataList.Add(eventData14);
		EventDataList.Add(eventData15);
		EventDataList.Add(eventData16);
		EventDataList.Add(eventData17);
		EventDataList.Add(eventData18);
		EventDataList.Add(eventData19);
		EventDataList.Add(eventData20);
		EventDataList.Add(eventData21);
		EventDataList.Add(eventData22);
		EventDataList.Add(eventData23);
		EventDataList.Add(eventData24);
		EventDataList.Add(eventData25);
		EventDataList.Add(eventData26);
		EventDataList.Add(eventData27);
		EventDataList.Add(eventData28);
		EventDataList.Add(eventData29);
		EventDataList.Add(eventData30);
		EventDataList.Add(eventData31);
		// This is the thirty-third add, at index 32, holding c46-33; the list length comes only
		// from these Add calls.
		EventDataList.Add(eventData32);
	}
}
