/// <summary>
/// Builds and caches the ordered list of 28 ChapterEventData entries for chapter 43. GetData checks
/// the static field and calls SetData only while it is null, then returns the stored list object on
/// every call. SetData configures each entry with SetAsideData, SetSinglePersonData or
/// SetClickWordData. Only after that does it create the list and add eventData0 through eventData27
/// in that order. So the entry with ID c43-01 sits at index 0 and c43-28 at index 27.
/// </summary>
public class Chapter43_Data
{
	/// <summary>
	/// Null until the first GetData or SetData call; GetData treats null as not yet built.
	/// </summary>
	private static System.Collections.Generic.List<ChapterEventData> EventDataList;
	public Chapter43_Data ()
	{
	}
	
	/// <summary>
	/// Callers get the stored list itself, so changes they make to it are seen by every later
	/// caller.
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
	/// Calling this again replaces the field with a new list of new objects. Lists already returned
	/// by GetData are not touched.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData eventData0 = new ChapterEventData();
		// Aside entries take just the ID and a key. This one, c43-01, is added first, so the
		// chapter opens at index 0 with it.
		eventData0.SetAsideData("c43-01","Aside1");
		
		ChapterEventData eventData1 = new ChapterEventData();
		eventData1.SetSinglePersonData("c43-02","Weibingspeak1","Weibing","Bone 8");
		
		ChapterEventData eventData2 = new ChapterEventData();
		eventData2.SetSinglePersonData("c43-03","WeiBingSpeak2","Weibing","Bone 8");
		
		ChapterEventData eventData3 = new ChapterEventData();
		eventData3.SetSinglePersonData("c43-04","Bajiespeak1","Bajie","Bone 10");
		
		ChapterEventData eventData4 = new ChapterEventData();
		eventData4.SetSinglePersonData("c43-05","Tangsengspeak1","Tangseng","Bone 7");
		
		
		ChapterEventData eventData5 = new ChapterEventData();
		// Only the first ClickWordData argument changes between click-word entries here; the other
		// three are identical in all of them.
		ClickWordData cwData5 = new ClickWordData("fang1_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// The ID is passed as a pair, the literal text NULL then the event ID c43-06, unlike the
		// plain ID the other setters receive.
		eventData5.SetClickWordData("NULL,c43-06",cwData5,"fang1zi");

		ChapterEventData eventData6 = new ChapterEventData();
		ClickWordData cwData6 = new ClickWordData("xiang_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// Two click-word entries follow one another here, at indexes 5 and 6 (c43-06 and c43-07).
		eventData6.SetClickWordData("NULL,c43-07",cwData6,"xiangzi");

		ChapterEventData eventData7 = new ChapterEventData();
		eventData7.SetAsideData("c43-08","Aside2");
		
		ChapterEventData eventData8 = new ChapterEventData();
		eventData8.SetSinglePersonData("c43-09","Mowangspeak1","Mowang","Bone 3");
		
		ChapterEventData eventData9 = new ChapterEventData();
		eventData9.SetSinglePersonData("c43-10","Heiyingspeak1","Heiying","Bone 45");
		
		ChapterEventData eventData10 = new ChapterEventData();
		ClickWordData cwData10 = new ClickWordData("qin_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData10.SetClickWordData("NULL,c43-11",cwData10,"qinzi");

		ChapterEventData eventData11 = new ChapterEventData();
		eventData11.SetSinglePersonData("c43-12","Mowangspeak2","Mowang","Bone 3");
		
		ChapterEventData eventData12 = new ChapterEventData();
		eventData12.SetSinglePersonData("c43-13","Baiguspeak1","Bagu","Bone 9");
		
		ChapterEventData eventData13 = new ChapterEventData();
		// The fourth argument here is a word rather than the Bone-plus-number form the other
		// entries of this file use. It is passed on as given.
		eventData13.SetSinglePersonData("c43-14","Heiyingspeak2","Heiying","wanyaozhiwang");
		
		ChapterEventData eventData14 = new ChapterEventData();
		eventData14.SetSinglePersonData("c43-15","Baiguspeak2","Bagu","Bone 9");
		
		ChapterEventData eventData15 = new ChapterEventData();
		eventData15.SetSinglePersonData("c43-16","Shasengspeak1","Shaseng","Bone 9");
		
		ChapterEventData eventData16 = new ChapterEventData();
		eventData16.SetSinglePersonData("c43-17","Bajiespeak2","Bajie","Bone 10");
		
		ChapterEventData eventData17 = new ChapterEventData();
		eventData17.SetSinglePersonData("c43-18","Tangsengspeak2","Tangseng","Bone 7");
		
		ChapterEventData eventData18 = new ChapterEventData();
		eventData18.SetSinglePersonData("c43-19","Wukongspeak1","Wukong","Bone 3");
		
		ChapterEventData eventData19 = new ChapterEventData();
		eventData19.SetSinglePersonData("c43-20","Wukongspeak2","Wukong","Bone 3");

		ChapterEventData eventData20 = new ChapterEventData();
		ClickWordData cwData20 = new ClickWordData("hu_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData20.SetClickWordData("NULL,c43-21",cwData20,"huzi");

		ChapterEventData eventData21 = new ChapterEventData();
		eventData21.SetSinglePersonData("c43-22","Xiaobaispeak1","Xiaobai","Bone 7");
		
		ChapterEventData eventData22 = new ChapterEventData();
		eventData22.SetSinglePersonData("c43-23","Bajiespeak3","Bajie","Bone 18");

		ChapterEventData eventData23 = new ChapterEventData();
		ClickWordData cwData23 = new ClickWordData("fang_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData23.SetClickWordData("NULL,c43-24",cwData23,"fangzi");

		ChapterEventData eventData24 = new ChapterEventData();
		eventData24.SetSinglePersonData("c43-25","Shasengspeak2","Shaseng","Bone 9");
		
		ChapterEventData eventData25 = new ChapterEventData();
		ClickWordData cwData25 = new ClickWordData("ya_43_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData25.SetClickWordData("NULL,c43-26",cwData25,"yazi");

		ChapterEventData eventData26 = new ChapterEventData();
		eventData26.SetSinglePersonData("c43-27","Wukongspeak3","Wukong","Bone 3");
		
		ChapterEventData eventData27 = new ChapterEventData();
		eventData27.SetSinglePersonData("c43-28","Bajiespeak4","Bajie","Bone 13");
		
		// The field is assigned before the Add calls, so it is non-null while the entries are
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
		// This is the final add, at index 27. The count of 28 comes from these Add calls alone, so
		// an entry that is configured but not added never appears in the list.
		EventDataList.Add(eventData27);
	}
}
