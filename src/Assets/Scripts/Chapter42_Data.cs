/// <summary>
/// Builds and caches the ordered list of 34 ChapterEventData entries for chapter 42. Each entry is
/// set up with one of three setters: SetSinglePersonData, SetAsideData or SetClickWordData. GetData
/// is the way in: on the first call it finds the static list null, runs SetData to fill it, and
/// afterwards hands back that same list object. SetData configures every entry in a local variable,
/// then creates the list and adds the entries in the order eventData0 to eventData33. So list index
/// n holds the event whose ID ends in n+1. Instances carry no state, because everything lives in
/// the static field.
/// </summary>
public class Chapter42_Data
{
	/// <summary>
	/// Shared by all callers of GetData. It stays null until SetData runs, and that null is the
	/// only signal GetData uses to decide whether to build the list.
	/// </summary>
	private static System.Collections.Generic.List<ChapterEventData> EventDataList;

	/// <summary>
	/// Holds nothing. Every member that does work is static, so the data can be reached without
	/// creating an instance.
	/// </summary>
	public Chapter42_Data ()
	{
	}
	
	/// <summary>
	/// Returns the cached list itself, not a copy. Any Add or Remove a caller makes changes what
	/// later GetData calls return.
	/// </summary>
	public static System.Collections.Generic.List<ChapterEventData> GetData()
	{
		if(EventDataList == null)
		{
			// Runs on the first call, or again whenever the field is null. SetData assigns the
			// field before it returns, so the next call skips this branch.
			SetData();	
		}
		
		return EventDataList;
	}
	
	/// <summary>
	/// Being public, this can also be called directly. Each call builds fresh entry objects and a
	/// new list and replaces the field, while a list handed out earlier keeps its old contents.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData eventData0 = new ChapterEventData();
		// The ID c42-01 matches its place, since this entry is added first, at index 0. The other
		// three arguments go to ChapterEventData as written.
		eventData0.SetSinglePersonData("c42-01","Wukongspeak1","Wukong","Bone 16");
		
		ChapterEventData eventData1 = new ChapterEventData();
		eventData1.SetSinglePersonData("c42-02","Yinjiaospeak1","Yinjiao","Bone 6");
		
		ChapterEventData eventData2 = new ChapterEventData();
		eventData2.SetSinglePersonData("c42-03","Wukongspeak2","Wukong","Bone 16");
		
		ChapterEventData eventData3 = new ChapterEventData();
		eventData3.SetSinglePersonData("c42-04","Laojunspeak1","Laojun","Bone 12");
		
		
		ChapterEventData eventData4 = new ChapterEventData();
		// The last three ClickWordData arguments are the same in every click-word entry of this
		// file; only the first argument differs.
		ClickWordData cwData4 = new ClickWordData("liu_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// Unlike the other setters, this one gets a comma-separated pair. Its first part is the
		// literal text NULL and its second part is the event ID, here c42-05.
		eventData4.SetClickWordData("NULL,c42-05",cwData4,"liuzi");

		ChapterEventData eventData5 = new ChapterEventData();
		eventData5.SetSinglePersonData("c42-06","Wukongspeak3","Wukong","Bone 15");
		
		ChapterEventData eventData6 = new ChapterEventData();
		eventData6.SetSinglePersonData("c42-07","Laojunspeak2","Laojun","Bone 13");
		
		ChapterEventData eventData7 = new ChapterEventData();
		eventData7.SetSinglePersonData("c42-08","Wukongspeak4","Wukong","Bone 15");
		
		ChapterEventData eventData8 = new ChapterEventData();
		// An aside entry takes only an ID and a second key, with no character name and no fourth
		// argument.
		eventData8.SetAsideData("c42-09","Laojunspeak3");
		
		ChapterEventData eventData9 = new ChapterEventData();
		eventData9.SetAsideData("c42-10","Laojunspeak4");
		
		ChapterEventData eventData10 = new ChapterEventData();
		ClickWordData cwData10 = new ClickWordData("li_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData10.SetClickWordData("NULL,c42-11",cwData10,"lizi");
		
		ChapterEventData eventData11 = new ChapterEventData();
		eventData11.SetAsideData("c42-12","Laojunspeak5");
		
		ChapterEventData eventData12 = new ChapterEventData();
		ClickWordData cwData12 = new ClickWordData("tong_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData12.SetClickWordData("NULL,c42-13",cwData12,"tongzi");
		
		ChapterEventData eventData13 = new ChapterEventData();
		eventData13.SetAsideData("c42-14","Laojunspeak6");
		
		ChapterEventData eventData14 = new ChapterEventData();
		ClickWordData cwData14 = new ClickWordData("tou_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData14.SetClickWordData("NULL,c42-15",cwData14,"touzi");
		
		ChapterEventData eventData15 = new ChapterEventData();
		eventData15.SetAsideData("c42-16","Laojunspeak7");
		
		ChapterEventData eventData16 = new ChapterEventData();
		ClickWordData cwData16 = new ClickWordData("liu1_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData16.SetClickWordData("NULL,c42-17",cwData16,"liu1zi");
		
		ChapterEventData eventData17 = new ChapterEventData();
		eventData17.SetSinglePersonData("c42-18","Wukongspeak5","Wukong","Bone 15");
		
		ChapterEventData eventData18 = new ChapterEventData();
		eventData18.SetSinglePersonData("c42-19","Laojunspeak8","Laojun","Bone 13");
		
		ChapterEventData eventData19 = new ChapterEventData();
		eventData19.SetSinglePersonData("c42-20","Wukongspeak6","Wukong","Bone 23");
		
		ChapterEventData eventData20 = new ChapterEventData();
		eventData20.SetAsideData("c42-21","Aside1");
		
		ChapterEventData eventData21 = new ChapterEventData();
		eventData21.SetSinglePersonData("c42-22","Wukongspeak7","Wukong","Bone 23");
		
		ChapterEventData eventData22 = new ChapterEventData();
		eventData22.SetSinglePersonData("c42-23","Heiyingspeak1","heiying","Bone 7");
		
		ChapterEventData eventData23 = new ChapterEventData();
		eventData23.SetSinglePersonData("c42-24","Wukongspeak8","Wukong","Bone 24");
		
		ChapterEventData eventData24 = new ChapterEventData();
		eventData24.SetSinglePersonData("c42-25","Heiyingspeak2","heiying","Bone 7");
		
		ChapterEventData eventData25 = new ChapterEventData();
		eventData25.SetSinglePersonData("c42-26","Heiyingspeak3","heiying","Bone 7");
		
		ChapterEventData eventData26 = new ChapterEventData();
		eventData26.SetSinglePersonData("c42-27","Heiyingspeak4","heiying","Bone 7");
		
		ChapterEventData eventData27 = new ChapterEventData();
		ClickWordData cwData27 = new ClickWordData("zhi_42_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData27.SetClickWordData("NULL,c42-28",cwData27,"zhizi");

		ChapterEventData eventData28 = new ChapterEventData();
		eventData28.SetSinglePersonData("c42-29","Wukongspeak9","Wukong","Bone 10");
		
		ChapterEventData eventData29 = new ChapterEventData();
		eventData29.SetSinglePersonData("c42-30","Heiyingspeak5","heiying","Bone 7");
		
		ChapterEventData eventData30 = new ChapterEventData();
		eventData30.SetSinglePersonData("c42-31","Wukongspeak10","Wukong","Bone 10");
		
		ChapterEventData eventData31 = new ChapterEventData();
		eventData31.SetAsideData("c42-32","Aside2");
		
		ChapterEventData eventData32 = new ChapterEventData();
		eventData32.SetSinglePersonData("c42-33","Heiyingspeak6","heiying","Bone 7");
		
		
		ChapterEventData eventData33 = new ChapterEventData();
		eventData33.SetSinglePersonData("c42-34","Heiyingspeak7","heiying","Bone 7");
		
		// The field is assigned here, before the Add calls, so it is already non-null while the
		// entries are still being added.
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
		EventDataList.Add(eventData32);
		// This is the last of 34 adds. A new event needs its own variable, its setter call and an
		// Add placed at the right position, because the order of these calls sets each entry's
		// index in the list.
		EventDataList.Add(eventData33);
	}
}
