/// <summary>
/// Supplies the ordered event list for chapter 30, built once and cached in a static field. GetData
/// triggers SetData only while that field is null and otherwise returns the existing list. SetData
/// sets up 27 ChapterEventData objects as narration, single-speaker lines or click-word steps and
/// appends them in order. The list's order decides the sequence of steps, so entries are found by
/// position, not by their variable names.
/// </summary>
public class Chapter30_Data {



	//章节数据列表
	static System.Collections.Generic.List< ChapterEventData > EventDataList;
	
	//获取数据列表
	static public System.Collections.Generic.List< ChapterEventData > GetData()
	{
		
		// Only the first call builds the list. Afterwards the same reference is returned, so
		// changes one caller makes to it are visible to the next.
		if( EventDataList == null) 
		{
			SetData();
		}
		
		
		
		return EventDataList;
		
	}
	
	static public void SetData()
	{
		
		// Ids run c30-01 through c30-27, one per entry. Unlike chapter 2, each click-word entry
		// here carries only one real id.
		ChapterEventData Chapter30_Data_1 = new ChapterEventData ();
		Chapter30_Data_1.SetAsideData ("c30-01","Aside1");
		
		ChapterEventData Chapter30_Data_2 = new ChapterEventData ();
		// The third argument names a character such as XiaoBai or WuKong. The fourth string
		// repeats across entries for the same speaker, e.g. every WuKong line passes "Bone 11".
		Chapter30_Data_2.SetSinglePersonData ("c30-02",  "Xiaobaispeak1", "XiaoBai","Bone 12");
		ChapterEventData Chapter30_Data_3 = new ChapterEventData ();
		
		// Every word in this chapter uses the two-argument ClickWordData form. Each pairs a name
		// of the form stem_30_Zi with the same "Word_Hui_Image_2" string.
		ClickWordData Data_30_1 = new ClickWordData ("gong_30_Zi","Word_Hui_Image_2");

		// The first slot of the pair is the literal text NULL rather than an id, followed by
		// c30-03. The whole comma-separated string is passed as one argument.
		Chapter30_Data_3.SetClickWordData ("NULL,c30-03", Data_30_1, "gongzi");
		
		ChapterEventData Chapter30_Data_4 = new ChapterEventData ();
		Chapter30_Data_4.SetSinglePersonData ("c30-04",  "Tangsengspeak1", "TangSeng","Bone 7");
		ChapterEventData Chapter30_Data_5 = new ChapterEventData ();
		Chapter30_Data_5.SetSinglePersonData ("c30-05",  "Bajiespeak1", "BaJie","Bone 9");
		ChapterEventData Chapter30_Data_6 = new ChapterEventData ();
		Chapter30_Data_6.SetSinglePersonData ("c30-06",  "Wukongspeak1","WuKong","Bone 11");
		
		ChapterEventData Chapter30_Data_7 = new ChapterEventData ();
		
		ClickWordData Data_30_2 = new ClickWordData ("xiang_30_Zi","Word_Hui_Image_2");
		Chapter30_Data_7.SetClickWordData ("NULL,c30-07", Data_30_2, "xiangzi");
		
		ChapterEventData Chapter30_Data_8 = new ChapterEventData ();
		Chapter30_Data_8.SetSinglePersonData ("c30-08",  "Weibingspeak", "WeiBing","weib");
		ChapterEventData Chapter30_Data_9 = new ChapterEventData ();
		Chapter30_Data_9.SetSinglePersonData ("c30-09",  "Wukongspeak2", "WuKong","Bone 11");
		ChapterEventData Chapter30_Data_10 = new ChapterEventData ();
		Chapter30_Data_10.SetSinglePersonData ("c30-10",  "Bajiespeak2", "BaJie","Bone 14");
		
		ChapterEventData Chapter30_Data_11 = new ChapterEventData ();
		
		ClickWordData Data_30_3 = new ClickWordData ("zhu_30_Zi","Word_Hui_Image_2");
		Chapter30_Data_11.SetClickWordData ("NULL,c30-11", Data_30_3, "zhuzi");
		
		ChapterEventData Chapter30_Data_12 = new ChapterEventData ();
		Chapter30_Data_12.SetSinglePersonData ("c30-12",  "Xiaobaispeak2", "XiaoBai","Bone 13");
		ChapterEventData Chapter30_Data_13 = new ChapterEventData ();
		Chapter30_Data_13.SetSinglePersonData ("c30-13",  "Tangsengspeak2", "TangSeng","Bone 15");
		ChapterEventData Chapter30_Data_14 = new ChapterEventData ();
		
		ClickWordData Data_30_4 = new ClickWordData ("niu_30_Zi","Word_Hui_Image_2");
		// The six click-word entries sit at c30-03, 07, 11, 14, 17 and 20, each between runs of
		// dialogue.
		Chapter30_Data_14.SetClickWordData ("NULL,c30-14",Data_30_4, "niuzi");
		
		
		ChapterEventData Chapter30_Data_15 = new ChapterEventData ();
		Chapter30_Data_15.SetSinglePersonData ("c30-15",  "Xiaobaispeak3", "XiaoBai","Bone 13");
		ChapterEventData Chapter30_Data_16 = new ChapterEventData ();
		Chapter30_Data_16.SetSinglePersonData ("c30-16",  "Tangsengspeak3", "TangSeng","Bone 15");
		ChapterEventData Chapter30_Data_17 = new ChapterEventData ();
		
		ClickWordData Data_30_5 = new ClickWordData ("yang_30_Zi","Word_Hui_Image_2");
		Chapter30_Data_17.SetClickWordData ("NULL,c30-17", Data_30_5, "yangzi");
		
		ChapterEventData Chapter30_Data_18 = new ChapterEventData ();
		Chapter30_Data_18.SetSinglePersonData ("c30-18",  "Xiaobaispeak4", "XiaoBai","Bone 13");
		ChapterEventData Chapter30_Data_19 = new ChapterEventData ();
		Chapter30_Data_19.SetSinglePersonData ("c30-19",  "Wukongspeak3", "WuKong","Bone 11");
		
		ChapterEventData Chapter30_Data_20 = new ChapterEventData ();
		
		ClickWordData Data_30_6 = new ClickWordData ("tu_30_Zi","Word_Hui_Image_2");
		Chapter30_Data_20.SetClickWordData ("NULL,c30-20", Data_30_6, "tuzi");
		
		ChapterEventData Chapter30_Data_21 = new ChapterEventData ();
		Chapter30_Data_21.SetSinglePersonData ("c30-21",  "Shasengspeak1", "ShaSeng","Bone 12");
		ChapterEventData Chapter30_Data_22 = new ChapterEventData ();
		Chapter30_Data_22.SetSinglePersonData ("c30-22",  "Weibingspeak1", "WeiBing","weibing");
		ChapterEventData Chapter30_Data_23 = new ChapterEventData ();
		Chapter30_Data_23.SetSinglePersonData ("c30-23",  "Wukongspeak5", "WuKong","Bone 11");
		ChapterEventData Chapter30_Data_24 = new ChapterEventData ();
		Chapter30_Data_24.SetSinglePersonData ("c30-24",  "Weibingspeak2", "WeiBing","weibing");
		ChapterEventData Chapter30_Data_25 = new ChapterEventData ();
		Chapter30_Data_25.SetSinglePersonData ("c30-25",  "Wukongspeak4", "WuKong","Bone 11");
		ChapterEventData Chapter30_Data_26 = new ChapterEventData ();
		Chapter30_Data_26.SetSinglePersonData ("c30-26",  "Weibingspeak3", "WeiBing","weibing");
		ChapterEventData Chapter30_Data_27 = new ChapterEventData ();
		// The last built entry is a single dialogue line at c30-27. The chapter ends on speech
		// rather than narration, because c30-01 is its only aside.
		Chapter30_Data_27.SetSinglePersonData ("c30-27",  "Huangpaospeak1", "HuangPao","Bone 17");
		
		
		//添加数据
		EventDataList = new System.Collections.Generic.List< ChapterEventData >();
		
		// 27 entries are appended in build order, filling indexes 0 to 26. An entry created above
		// but not added here never reaches the list.
		EventDataList.Add(Chapter30_Data_1);
		EventDataList.Add(Chapter30_Data_2);
		EventDataList.Add(Chapter30_Data_3);
		EventDataList.Add(Chapter30_Data_4);
		EventDataList.Add(Chapter30_Data_5);
		EventDataList.Add(Chapter30_Data_6);
		EventDataList.Add(Chapter30_Data_7);
		EventDataList.Add(Chapter30_Data_8);
		EventDataList.Add(Chapter30_Data_9);
		EventDataList.Add(Chapter30_Data_10);
		EventDataList.Add(Chapter30_Data_11);
		EventDataList.Add(Chapter30_Data_12);
		EventDataList.Add(Chapter30_Data_13);
		EventDataList.Add(Chapter30_Data_14);
		EventDataList.Add(Chapter30_Data_15);
		EventDataList.Add(Chapter30_Data_16);
		EventDataList.Add(Chapter30_Data_17);
		EventDataList.Add(Chapter30_Data_18);
		EventDataList.Add(Chapter30_Data_19);
		EventDataList.Add(Chapter30_Data_20);
		EventDataList.Add(Chapter30_Data_21);
		EventDataList.Add(Chapter30_Data_22);
		EventDataList.Add(Chapter30_Data_23);
		EventDataList.Add(Chapter30_Data_24);
		EventDataList.Add(Chapter30_Data_25);
		EventDataList.Add(Chapter30_Data_26);
		EventDataList.Add(Chapter30_Data_27);
		
		
		
	}
	
}
