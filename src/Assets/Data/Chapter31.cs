/// <summary>
/// Provides the ordered event list for chapter 31, created on the first GetData call and cached in
/// a static field. SetData builds 30 ChapterEventData objects: two narration asides at the start
/// and end, dialogue lines in between, and click-word steps placed among them. It then appends them
/// in sequence. Later GetData calls return that same cached list until SetData is called again,
/// which replaces it with newly built entries.
/// </summary>
public class Chapter31_Data {



	//章节数据列表
	static System.Collections.Generic.List< ChapterEventData > EventDataList;
	
	//获取数据列表
	static public System.Collections.Generic.List< ChapterEventData > GetData()
	{
		
		// SetData runs only while the field is still null. Every later caller receives the same
		// list object, so any change made to it is shared.
		if( EventDataList == null) 
		{
			
			SetData();
			
		}
		
		
		
		return EventDataList;
		
	}
	
	static public void SetData()
	{
		// Ids run c31-01 to c31-30 with one id per entry. The chapter opens with Aside01 here and
		// closes with Aside02 at c31-30.
		ChapterEventData Chapter31_Data_1 = new ChapterEventData ();
		Chapter31_Data_1.SetAsideData ("c31-01","Aside01");
		
		ChapterEventData Chapter31_Data_2 = new ChapterEventData ();
		// The fourth string is not fixed per speaker. XiaoBai lines pass lv, lv2 and lv6 at
		// different points, so each entry has to be set individually.
		Chapter31_Data_2.SetSinglePersonData ("c31-02", "Xiaobaispeak1", "XiaoBai","lv");
		ChapterEventData Chapter31_Data_3 = new ChapterEventData ();
		Chapter31_Data_3.SetSinglePersonData ("c31-03", "Bajiespeak1", "BaJie","bj");
		ChapterEventData Chapter31_Data_4 = new ChapterEventData ();
		Chapter31_Data_4.SetSinglePersonData ("c31-04", "Shasengspeak1", "ShaSeng","ss3");
		ChapterEventData Chapter31_Data_5 = new ChapterEventData ();
		Chapter31_Data_5.SetSinglePersonData ("c31-05", "Wukongspeak1", "Monkey","wk");
		ChapterEventData Chapter31_Data_6 = new ChapterEventData ();
		Chapter31_Data_6.SetSinglePersonData ("c31-06", "Wukongspeak2", "Monkey","wk2");
		ChapterEventData Chapter31_Data_7 = new ChapterEventData ();
		Chapter31_Data_7.SetSinglePersonData ("c31-07", "Huangpaospeak1", "HuangPao","Bone 8");
		
		ChapterEventData Chapter31_Data_8 = new ChapterEventData ();
		
		// Early words use the two-argument form with "Word_Hui_Image_2". The ban, fa and hua words
		// further down use the four-argument form instead.
		ClickWordData Hui_ClickWord_Data1 = new ClickWordData ("ji_31_Zi","Word_Hui_Image_2");
		
		// The literal NULL fills the first slot of the id pair, and the second slot holds c31-08.
		Chapter31_Data_8.SetClickWordData ("NULL,c31-08", Hui_ClickWord_Data1, "jizi");
		
		ChapterEventData Chapter31_Data_9 = new ChapterEventData ();
		Chapter31_Data_9.SetSinglePersonData ("c31-09", "Shasengspeak2", "ShaSeng","ss3");
		ChapterEventData Chapter31_Data_10 = new ChapterEventData ();
		Chapter31_Data_10.SetSinglePersonData ("c31-10", "Xiaobaispeak2", "XiaoBai","lv2");
		ChapterEventData Chapter31_Data_11 = new ChapterEventData ();
		Chapter31_Data_11.SetSinglePersonData ("c31-11", "Huangpaospeak2", "HuangPao","Bone 8");
		ChapterEventData Chapter31_Data_12 = new ChapterEventData ();
		Chapter31_Data_12.SetSinglePersonData ("c31-12", "Huangpaospeak3", "HuangPao","Bone 8");
		ChapterEventData Chapter31_Data_13 = new ChapterEventData ();
		Chapter31_Data_13.SetSinglePersonData ("c31-13", "Wukongspeak3", "Monkey","wk2");
		
		ChapterEventData Chapter31_Data_14 = new ChapterEventData ();
		
		// The word objects here have unrelated local names, but each is a separate new object
		// passed to its own entry.
		ClickWordData Hui_ClickWord_Data = new ClickWordData ("tao_31_Zi","Word_Hui_Image_2");
		Chapter31_Data_14.SetClickWordData ("NULL,c31-14", Hui_ClickWord_Data, "taozi");
		
		ChapterEventData Chapter31_Data_15 = new ChapterEventData ();
		Chapter31_Data_15.SetSinglePersonData ("c31-15", "Xiaobaispeak3", "XiaoBai","lv2");
		
		ChapterEventData Chapter31_Data_16 = new ChapterEventData ();
		
		ClickWordData Hui_ClickWord_Data_31_1 = new ClickWordData ("zhui_31_Zi","Word_Hui_Image_2");
		
		Chapter31_Data_16.SetClickWordData ("NULL,c31-16", Hui_ClickWord_Data_31_1, "zhuizi");
		
		ChapterEventData Chapter31_Data_17 = new ChapterEventData ();
		Chapter31_Data_17.SetSinglePersonData ("c31-17", "Shasengspeak3", "ShaSeng","css2");
		ChapterEventData Chapter31_Data_18 = new ChapterEventData ();
		Chapter31_Data_18.SetSinglePersonData ("c31-18", "Bajiespeak2", "BaJie","bj3");
		ChapterEventData Chapter31_Data_19 = new ChapterEventData ();
		// For Niu and Yang the dialogue key and the character argument are the same string.
		Chapter31_Data_19.SetSinglePersonData ("c31-19", "Niu", "Niu","Bone 11");
		ChapterEventData Chapter31_Data_20 = new ChapterEventData ();
		Chapter31_Data_20.SetSinglePersonData ("c31-20", "Bajiespeak3", "BaJie","bj3");
		ChapterEventData Chapter31_Data_21 = new ChapterEventData ();
		Chapter31_Data_21.SetSinglePersonData ("c31-21", "Yang", "Yang","Bone 14");
		ChapterEventData Chapter31_Data_22 = new ChapterEventData ();
		Chapter31_Data_22.SetSinglePersonData ("c31-22", "Xiaobaispeak4", "XiaoBai","lv6");
		
		ChapterEventData Chapter31_Data_23 = new ChapterEventData ();
		Chapter31_Data_23.SetSinglePersonData ("c31-23", "Wukongspeak4", "Monkey","Bone 15");
		
		ChapterEventData Chapter31_Data_24 = new ChapterEventData ();
		
		// The four-argument form adds "ZiFinger" and the comma-separated values "-1,-1,2,2". The
		// same two values appear on the ban, fa and hua words.
		ClickWordData Hui_ClickWord_Data_31_2 = new ClickWordData ("ban_31_Zi","Word_Hui_Image_2","ZiFinger","-1,-1,2,2");
		
		Chapter31_Data_24.SetClickWordData ("NULL,c31-24", Hui_ClickWord_Data_31_2, "banzi");
		
		ChapterEventData Chapter31_Data_25 = new ChapterEventData ();
		
		ClickWordData Hui_ClickWord_Data_31_3 = new ClickWordData ("fa_31_Zi","Word_Hui_Image_2","ZiFinger","-1,-1,2,2");
		
		Chapter31_Data_25.SetClickWordData ("NULL,c31-25", Hui_ClickWord_Data_31_3, "fazi");
		
		ChapterEventData Chapter31_Data_26 = new ChapterEventData ();
		Chapter31_Data_26.SetSinglePersonData ("c31-26", "Xiaobaispeak5", "XiaoBai","lv6");
		ChapterEventData Chapter31_Data_27 = new ChapterEventData ();
		Chapter31_Data_27.SetSinglePersonData ("c31-27", "Wukongspeak5", "Monkey","Bone 15");
		
		ChapterEventData Chapter31_Data_28 = new ChapterEventData ();
		
		ClickWordData Hui_ClickWord_Data_31_4 = new ClickWordData ("hua_31_Zi","Word_Hui_Image_2","ZiFinger","-1,-1,2,2");
		
		Chapter31_Data_28.SetClickWordData ("NULL,c31-28", Hui_ClickWord_Data_31_4, "huazi");
		
		ChapterEventData Chapter31_Data_29 = new ChapterEventData ();
		Chapter31_Data_29.SetSinglePersonData ("c31-29", "Wukongspeak6", "Monkey","Bone 15");
		
		ChapterEventData Chapter31_Data_30 = new ChapterEventData ();
		// The closing narration entry has the highest id, c31-30.
		Chapter31_Data_30.SetAsideData ("c31-30","Aside02");
		
		//添加数据
		EventDataList = new System.Collections.Generic.List< ChapterEventData >();
		
		// 30 entries are appended in build order, indexes 0 to 29. An entry that is constructed
		// but left out of these calls is never returned by GetData.
		EventDataList.Add(Chapter31_Data_1);
		EventDataList.Add(Chapter31_Data_2);
		EventDataList.Add(Chapter31_Data_3);
		EventDataList.Add(Chapter31_Data_4);
		EventDataList.Add(Chapter31_Data_5);
		EventDataList.Add(Chapter31_Data_6);
		EventDataList.Add(Chapter31_Data_7);
		EventDataList.Add(Chapter31_Data_8);
		EventDataList.Add(Chapter31_Data_9);
		EventDataList.Add(Chapter31_Data_10);
		EventDataList.Add(Chapter31_Data_11);
		EventDataList.Add(Chapter31_Data_12);
		EventDataList.Add(Chapter31_Data_13);
		EventDataList.Add(Chapter31_Data_14);
		EventDataList.Add(Chapter31_Data_15);
		EventDataList.Add(Chapter31_Data_16);
		EventDataList.Add(Chapter31_Data_17);
		EventDataList.Add(Chapter31_Data_18);
		EventDataList.Add(Chapter31_Data_19);
		EventDataList.Add(Chapter31_Data_20);
		EventDataList.Add(Chapter31_Data_21);
		EventDataList.Add(Chapter31_Data_22);
		EventDataList.Add(Chapter31_Data_23);
		EventDataList.Add(Chapter31_Data_24);
		EventDataList.Add(Chapter31_Data_25);
		EventDataList.Add(Chapter31_Data_26);
		EventDataList.Add(Chapter31_Data_27);
		EventDataList.Add(Chapter31_Data_28);
		EventDataList.Add(Chapter31_Data_29);
		EventDataList.Add(Chapter31_Data_30);
		
		
		
	}
	
}
