/// <summary>
/// Produces the ordered event list for chapter 32 on demand and caches it statically for reuse.
/// GetData builds the list through SetData only while the cached field is null. SetData sets up 21
/// ChapterEventData entries and appends them in order. The opening click-word entry spans ids
/// c32-01 and c32-02, so no variable numbered 2 exists and numbering resumes at 3.
/// </summary>
public class Chapter32_Data {
	
	
	
	//章节数据列表
	static System.Collections.Generic.List< ChapterEventData > EventDataList;
	
	//获取数据列表
	static public System.Collections.Generic.List< ChapterEventData > GetData()
	{
		
		// Only the first call pays the build cost. Later calls hand back the identical list, so
		// mutations by one caller carry over to the next.
		if( EventDataList == null) 
		{
			
			SetData();
			
		}
		
		
		
		return EventDataList;
		
	}
	
	static public void SetData()
	{
		
		ChapterEventData Chapter32_Data_1 = new ChapterEventData ();
		
		
		
		// Each word in this chapter uses the two-argument ClickWordData form with the shared
		// "Word_Hui_Image_2" string.
		ClickWordData Hui_ClickWord_Data = new ClickWordData ("shu_32_Zi","Word_Hui_Image_2");
		
		
		// The first entry's id string holds two real ids, c32-01 and c32-02. The later click-word
		// entries start with the literal NULL instead.
		Chapter32_Data_1.SetClickWordData ("c32-01,c32-02", Hui_ClickWord_Data, "shuzi");
		
		
		ChapterEventData Chapter32_Data_3 = new ChapterEventData ();

		Chapter32_Data_3.SetAsideData ("c32-03", "Tangsengspeak1");
		
		ChapterEventData Chapter32_Data_4 = new ChapterEventData ();
		// Every dialogue entry in this chapter passes "BaJie" as the third argument. Only the key
		// and the fourth string differ between them.
		Chapter32_Data_4.SetSinglePersonData ("c32-04", "Xiaobaispeak1", "BaJie","Bone 8");
		
		ChapterEventData Chapter32_Data_5 = new ChapterEventData ();		

		ClickWordData Hui_ClickWord_Data2 = new ClickWordData ("hu_32_Zi","Word_Hui_Image_2");

		// The pair's first slot is the text NULL and the second is c32-05.
		Chapter32_Data_5.SetClickWordData ("NULL,c32-05", Hui_ClickWord_Data2, "huzi");
		
		
		ChapterEventData Chapter32_Data_6 = new ChapterEventData ();
		Chapter32_Data_6.SetSinglePersonData ("c32-06", "Wukongspeak1", "BaJie","Bone 6");
		
		ChapterEventData Chapter32_Data_7 = new ChapterEventData ();
		Chapter32_Data_7.SetSinglePersonData ("c32-07", "Tigerspeak1", "BaJie","Bone 5");
		
		ChapterEventData Chapter32_Data_8 = new ChapterEventData ();
		Chapter32_Data_8.SetSinglePersonData ("c32-08", "Bajiespeak1", "BaJie","Bone 7");
		
		ChapterEventData Chapter32_Data_9 = new ChapterEventData ();
		Chapter32_Data_9.SetSinglePersonData ("c32-09", "Wukongspeak2", "BaJie","Bone 6");
		
		ChapterEventData Chapter32_Data_10 = new ChapterEventData ();		
		Chapter32_Data_10.SetSinglePersonData ("c32-10", "Shasengspeak1", "BaJie","Bone 9");
		
		ChapterEventData Chapter32_Data_11 = new ChapterEventData ();
		Chapter32_Data_11.SetSinglePersonData ("c32-11", "Wukongspeak3", "BaJie","Bone 6");
		
		
		ChapterEventData Chapter32_Data_12 = new ChapterEventData ();		

		ClickWordData Hui_ClickWord_Data3 = new ClickWordData ("bie_32_Zi","Word_Hui_Image_2");

		Chapter32_Data_12.SetClickWordData ("NULL,c32-12", Hui_ClickWord_Data3, "biezi");
		
		ChapterEventData Chapter32_Data_13 = new ChapterEventData ();
		Chapter32_Data_13.SetSinglePersonData ("c32-13", "Yudispeak1", "BaJie","Bone 7");
		
		ChapterEventData Chapter32_Data_14 = new ChapterEventData ();
		Chapter32_Data_14.SetSinglePersonData ("c32-14", "Wukongspeak4", "BaJie","Bone 16");
		
		ChapterEventData Chapter32_Data_15 = new ChapterEventData ();		

		ClickWordData Hui_ClickWord_Data15 = new ClickWordData ("bang_32_Zi","Word_Hui_Image_2");

		// Two click-word entries follow each other here, at c32-15 and c32-16, with no dialogue
		// between them.
		Chapter32_Data_15.SetClickWordData ("NULL,c32-15", Hui_ClickWord_Data15, "bangzi");
		
		ChapterEventData Chapter32_Data_16 = new ChapterEventData ();		

		ClickWordData Hui_ClickWord_Data16 = new ClickWordData ("mang_32_Zi","Word_Hui_Image_2");

		Chapter32_Data_16.SetClickWordData ("NULL,c32-16", Hui_ClickWord_Data16, "mangzi");
		
		ChapterEventData Chapter32_Data_17 = new ChapterEventData ();
		Chapter32_Data_17.SetSinglePersonData ("c32-17", "Yudispeak2", "BaJie","Bone 7");
		
		ChapterEventData Chapter32_Data_18 = new ChapterEventData ();
		Chapter32_Data_18.SetSinglePersonData ("c32-18", "Wukongspeak5", "BaJie","Bone 16");
		
		ChapterEventData Chapter32_Data_19 = new ChapterEventData ();
		Chapter32_Data_19.SetSinglePersonData ("c32-19", "Yudispeak3", "BaJie","Bone 7");
		
		
		ChapterEventData Chapter32_Data_20 = new ChapterEventData ();		

		ClickWordData Hui_ClickWord_Data17 = new ClickWordData ("hua_32_Zi","Word_Hui_Image_2");

		Chapter32_Data_20.SetClickWordData ("NULL,c32-20", Hui_ClickWord_Data17, "huazi");
		
		ChapterEventData Chapter32_Data_21 = new ChapterEventData ();
		Chapter32_Data_21.SetSinglePersonData ("c32-21", "Erlangshenspeak1", "BaJie","Bone 9");
		
		ChapterEventData Chapter32_Data_22 = new ChapterEventData ();
		Chapter32_Data_22.SetSinglePersonData ("c32-22", "Erlangshenspeak2", "BaJie","Bone 9");
		
		
		//添加数据
		EventDataList = new System.Collections.Generic.List< ChapterEventData >();
		
		// The 21 entries are added in build order. The list goes straight from Chapter32_Data_1 to
		// Chapter32_Data_3 because no _2 variable was created.
		EventDataList.Add(Chapter32_Data_1);
		EventDataList.Add(Chapter32_Data_3);
		EventDataList.Add(Chapter32_Data_4);
		EventDataList.Add(Chapter32_Data_5);
		EventDataList.Add(Chapter32_Data_6);
		EventDataList.Add(Chapter32_Data_7);
		EventDataList.Add(Chapter32_Data_8);
		EventDataList.Add(Chapter32_Data_9);
		EventDataList.Add(Chapter32_Data_10);
		EventDataList.Add(Chapter32_Data_11);
		EventDataList.Add(Chapter32_Data_12);
		EventDataList.Add(Chapter32_Data_13);
		EventDataList.Add(Chapter32_Data_14);
		EventDataList.Add(Chapter32_Data_15);
		EventDataList.Add(Chapter32_Data_16);
		EventDataList.Add(Chapter32_Data_17);
		EventDataList.Add(Chapter32_Data_18);
		EventDataList.Add(Chapter32_Data_19);
		EventDataList.Add(Chapter32_Data_20);
		EventDataList.Add(Chapter32_Data_21);
		EventDataList.Add(Chapter32_Data_22);
		
		
		
	}
	
}
