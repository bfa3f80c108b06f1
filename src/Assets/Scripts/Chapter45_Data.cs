/// <summary>
/// Builds and caches the ordered list of 33 ChapterEventData entries for chapter 45. GetData calls
/// SetData only while the static field is null and otherwise returns the stored list. SetData
/// configures each entry through SetSinglePersonData, SetClickWordData or SetAsideData. It then
/// creates the list and adds eventData0 to eventData32 in order. The second argument of each entry
/// is the event number as text, so the entry at index n has ID c45-(n+1) and key n+1.
/// </summary>
public class Chapter45_Data
{
	/// <summary>
	/// Null until built. GetData builds it on first use and returns the same object after that.
	/// </summary>
	private static System.Collections.Generic.List<ChapterEventData> EventDataList;

	/// <summary>
	/// No fields are set and none exist per instance, so an instance gives no separate copy of the
	/// data.
	/// </summary>
	public Chapter45_Data ()
	{
	}
	
	/// <summary>
	/// Hands back the shared list itself, so edits a caller makes show up for all later callers.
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
	/// Public and callable more than once. Each run discards the previous list by replacing the
	/// field with a freshly built one.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData eventData0 = new ChapterEventData();
		// c45-01, with key 1, is placed at index 0. Character names in this file use
		// capitalisation such as Monkey and XiaoBai, and they are passed through unchanged.
		eventData0.SetSinglePersonData("c45-01","1","Monkey","wk");
		
		ChapterEventData eventData1 = new ChapterEventData();
		// The local is named cwData6 but belongs to eventData1. ClickWordData locals are used only
		// on the next line, so their names do not need to match the entry index.
		ClickWordData cwData6 = new ClickWordData("chi_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		// The ID pair is the literal NULL followed by c45-02, and the last argument, 2, matches
		// the number in that ID.
		eventData1.SetClickWordData("NULL,c45-02",cwData6,"2");
		
		ChapterEventData eventData2 = new ChapterEventData();
		eventData2.SetSinglePersonData("c45-03","3","Monkey","wk");
		
		ChapterEventData eventData3 = new ChapterEventData();
		eventData3.SetSinglePersonData("c45-04","4","XiaoBai","longn");
		
		ChapterEventData eventData4 = new ChapterEventData();
		eventData4.SetSinglePersonData("c45-05","5","BaJie","Bone 13bj");
		
		ChapterEventData eventData5 = new ChapterEventData();
		eventData5.SetSinglePersonData("c45-06","6","TangSen","Bone 10");
		
		ChapterEventData eventData6 = new ChapterEventData();
		eventData6.SetSinglePersonData("c45-07","7","TangSen","baicai");
		
		ChapterEventData eventData7 = new ChapterEventData();
		eventData7.SetSinglePersonData("c45-08","8","Monkey","wk");
		
		ChapterEventData eventData8 = new ChapterEventData();
		eventData8.SetSinglePersonData("c45-09","9","MoWang","Bone 3");
		
		ChapterEventData eventData9 = new ChapterEventData();
		eventData9.SetSinglePersonData("c45-10","10","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData10 = new ChapterEventData();
		ClickWordData cwData10 = new ClickWordData("chan_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData10.SetClickWordData("NULL,c45-11",cwData10,"11");
		
		ChapterEventData eventData11 = new ChapterEventData();
		eventData11.SetSinglePersonData("c45-12","12","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData12 = new ChapterEventData();
		eventData12.SetSinglePersonData("c45-13","13","HeiYing","wanyaozhiwang");
		
		ChapterEventData eventData13 = new ChapterEventData();
		// Aside entry with ID c45-14 and key 14, at index 13. It takes no name and no fourth
		// argument.
		eventData13.SetAsideData("c45-14","14");
		
		ChapterEventData eventData14 = new ChapterEventData();
		// The fourth argument varies in form across this file: Bone plus a number, words, and
		// digits only as here. Each is passed as written.
		eventData14.SetSinglePersonData("c45-15","15","Monkey","3245");
		
		ChapterEventData eventData15 = new ChapterEventData();
		ClickWordData cwData15 = new ClickWordData("zhu_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData15.SetClickWordData("NULL,c45-16",cwData15,"16");
		
		ChapterEventData eventData16 = new ChapterEventData();
		eventData16.SetSinglePersonData("c45-17","17","XiaoBai","longn");
		
		ChapterEventData eventData17 = new ChapterEventData();
		eventData17.SetSinglePersonData("c45-18","18","BaJie","324");
		
		ChapterEventData eventData18 = new ChapterEventData();
		eventData18.SetSinglePersonData("c45-19","19","SaSen","ss");
		
		ChapterEventData eventData19 = new ChapterEventData();
		eventData19.SetSinglePersonData("c45-20","20","TangSen","Bone 45");
		
		ChapterEventData eventData20 = new ChapterEventData();
		eventData20.SetSinglePersonData("c45-21","21","Monkey","baicai");
		
		ChapterEventData eventData21 = new ChapterEventData();
		ClickWordData cwData21 = new ClickWordData("yong_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData21.SetClickWordData("NULL,c45-22",cwData21,"22");
		
		ChapterEventData eventData22 = new ChapterEventData();
		eventData22.SetSinglePersonData("c45-23","23","TangSen","Bone 45");
		
		ChapterEventData eventData23 = new ChapterEventData();
		eventData23.SetSinglePersonData("c45-24","24","BaiGu","Bone 19");
		
		ChapterEventData eventData24 = new ChapterEventData();
		eventData24.SetSinglePersonData("c45-25","25","Monkey","Bone 13bj");
		
		ChapterEventData eventData25 = new ChapterEventData();
		eventData25.SetSinglePersonData("c45-26","26","BaiGu","Bone 19");
		
		ChapterEventData eventData26 = new ChapterEventData();
		ClickWordData cwData26 = new ClickWordData("fa_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData26.SetClickWordData("NULL,c45-27",cwData26,"27");
		
		ChapterEventData eventData27 = new ChapterEventData();
		// Click-word entries at indexes 26 and 27 (c45-27 and c45-28) come back to back, with no
		// other event between them.
		ClickWordData cwData27 = new ClickWordData("xian_45_Zi","Word_Hui_Image_3","ZiFinger","0,0,2,2");
		eventData27.SetClickWordData("NULL,c45-28",cwData27,"28");
		
		ChapterEventData eventData28 = new ChapterEventData();
		eventData28.SetSinglePersonData("c45-29","29","BaiGu","Bone 19");
		
		ChapterEventData eventData29 = new ChapterEventData();
		eventData29.SetSinglePersonData("c45-30","30","Monkey","Bone 13bj");
		
		ChapterEventData eventData30 = new ChapterEventData();
		eventData30.SetSinglePersonData("c45-31","31","TangSen","Bone 45");
		
		ChapterEventData eventData31 = new ChapterEventData();
		eventData31.SetSinglePersonData("c45-32","32","XiaoBai","longn");
		
		ChapterEventData eventData32 = new ChapterEventData();
		// The chapter ends on an aside, c45-33 at index 32.
		eventData32.SetAsideData("c45-33","33");
		
		// The field is assigned before the Add calls, so it is non-null while the list is still
		// being filled.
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
		// This is the last of 33 adds. List position alone sets each entry's index, so an Add
		// moved out of sequence puts its entry out of step with its ID.
		EventDataList.Add(eventData32);
	}
}
