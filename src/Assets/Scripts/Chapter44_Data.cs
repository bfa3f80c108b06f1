/// <summary>
/// Builds and caches the ordered list of 30 ChapterEventData entries for chapter 44. GetData runs
/// SetData while the static field is null and returns the stored list from then on. The second
/// argument of each single-person entry is the event's number as text, and so is the last argument
/// of each click-word entry. For example, c44-05 carries 5, and the entry at list index n carries
/// n+1. The list is created after all entries are configured and is filled in eventData0 to
/// eventData29 order.
/// </summary>
public class Chapter44_Data
{
	/// <summary>
	/// Stays null until SetData runs; that null check is the only trigger GetData has for building
	/// the list.
	/// </summary>
	private static System.Collections.Generic.List<ChapterEventData> EventDataList;

	/// <summary>
	/// Empty. No instance state exists, and the data is reached through the static methods.
	/// </summary>
	public Chapter44_Data ()
	{
	}
	
	/// <summary>
	/// Returns the same list object on each call after the first, not a copy.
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
	/// Rebuilds from scratch when called: new entries and a new list replace the field, and lists
	/// handed out earlier keep what they had.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData eventData0 = new ChapterEventData();
		// The second argument equals the number in the ID: c44-01 gets 1, and so on up to c44-30
		// with 30.
		eventData0.SetSinglePersonData("c44-01","1","Tangseng","Bone 9");
		
		ChapterEventData eventData1 = new ChapterEventData();
		eventData1.SetSinglePersonData("c44-02","2","Bagu","Bone 21");
		
		ChapterEventData eventData2 = new ChapterEventData();
		eventData2.SetSinglePersonData("c44-03","3","Bagu","Bone 21");
		
		ChapterEventData eventData3 = new ChapterEventData();
		eventData3.SetSinglePersonData("c44-04","4","Tangseng","Bone 9");
		
		ChapterEventData eventData4 = new ChapterEventData();
		// The fourth argument takes several forms in this file: Bone plus a number, digits only,
		// or a short word. Each is passed through as written.
		eventData4.SetSinglePersonData("c44-05","5","Bajie","324");
		
		
		ChapterEventData eventData5 = new ChapterEventData();
		ClickWordData cwData5 = new ClickWordData("e_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// The click-word ID is the pair NULL,c44-06. The last argument, 6, follows the same
		// numbering as the second argument of the single-person entries.
		eventData5.SetClickWordData("NULL,c44-06",cwData5,"6");
		
		ChapterEventData eventData6 = new ChapterEventData();
		eventData6.SetSinglePersonData("c44-07","7","Bagu","Bone 21");
		
		ChapterEventData eventData7 = new ChapterEventData();
		eventData7.SetSinglePersonData("c44-08","8","Bagu","Bone 21");
		
		ChapterEventData eventData8 = new ChapterEventData();
		ClickWordData cwData8 = new ClickWordData("zhu_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// Same pattern: c44-09 sits at index 8 with last argument 9. Only the first ClickWordData
		// argument differs among the click-word entries.
		eventData8.SetClickWordData("NULL,c44-09",cwData8,"9");
		
		ChapterEventData eventData9 = new ChapterEventData();
		eventData9.SetSinglePersonData("c44-10","10","Xiaobai","longn");
		
		ChapterEventData eventData10 = new ChapterEventData();
		eventData10.SetSinglePersonData("c44-11","11","Bagu","Bone 21");
		
		ChapterEventData eventData11 = new ChapterEventData();
		ClickWordData cwData11 = new ClickWordData("cai_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData11.SetClickWordData("NULL,c44-12",cwData11,"12");
		
		ChapterEventData eventData12 = new ChapterEventData();
		eventData12.SetSinglePersonData("c44-13","13","Bagu","Bone 21");
		
		ChapterEventData eventData13 = new ChapterEventData();
		eventData13.SetSinglePersonData("c44-14","14","Shaseng","Bone 3");
		
		ChapterEventData eventData14 = new ChapterEventData();
		eventData14.SetSinglePersonData("c44-15","15","Bagu","Bone 21");
		
		ChapterEventData eventData15 = new ChapterEventData();
		ClickWordData cwData15 = new ClickWordData("mian_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData15.SetClickWordData("NULL,c44-16",cwData15,"16");
		
		ChapterEventData eventData16 = new ChapterEventData();
		eventData16.SetSinglePersonData("c44-17","17","Wukong","wk");
		
		ChapterEventData eventData17 = new ChapterEventData();
		eventData17.SetSinglePersonData("c44-18","18","Bagu","Bone 21");
		
		ChapterEventData eventData18 = new ChapterEventData();
		eventData18.SetSinglePersonData("c44-19","19","Bajie","Bone 13");
		
		ChapterEventData eventData19 = new ChapterEventData();
		eventData19.SetSinglePersonData("c44-20","20","Bagu","Bone 22");
		
		ChapterEventData eventData20 = new ChapterEventData();
		ClickWordData cwData20 = new ClickWordData("bao_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData20.SetClickWordData("NULL,c44-21",cwData20,"21");
		
		ChapterEventData eventData21 = new ChapterEventData();
		eventData21.SetSinglePersonData("c44-22","22","Bagu","Bone 21");
		
		ChapterEventData eventData22 = new ChapterEventData();
		eventData22.SetSinglePersonData("c44-23","23","Bagu","Bone 21");
		
		ChapterEventData eventData23 = new ChapterEventData();
		eventData23.SetSinglePersonData("c44-24","24","Bagu","Bone 21");
		
		ChapterEventData eventData24 = new ChapterEventData();
		eventData24.SetSinglePersonData("c44-25","25","Bajie","Bone 44");
		
		ChapterEventData eventData25 = new ChapterEventData();
		ClickWordData cwData25 = new ClickWordData("bao3_44_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData25.SetClickWordData("NULL,c44-26",cwData25,"26");
		
		ChapterEventData eventData26 = new ChapterEventData();
		eventData26.SetSinglePersonData("c44-27","27","Bajie","Bone 13");
		
		ChapterEventData eventData27 = new ChapterEventData();
		eventData27.SetSinglePersonData("c44-28","28","Xiaobai","longn");
		
		ChapterEventData eventData28 = new ChapterEventData();
		eventData28.SetSinglePersonData("c44-29","29","Wukong","wk");
		
		ChapterEventData eventData29 = new ChapterEventData();
		eventData29.SetSinglePersonData("c44-30","30","Wukong","wk");
		
		// Assigned before the Adds run, so the field is already non-null while entries are still
		// being added.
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
		// This is the thirtieth add, at index 29, holding c44-30. To keep the index-to-number
		// pattern after inserting an event, the later IDs and numeric keys must be renumbered as
		// well as the Add placed in order.
		EventDataList.Add(eventData29);
	}
}
