/// <summary>
/// Builds the ordered list of chapter two story events the first time it is requested, then keeps
/// it in a static field. GetData calls SetData only while that field is null, so every later call
/// returns the same list instance. SetData creates one ChapterEventData per step and fills it
/// through SetAsideData, SetSinglePersonData or SetClickWordData. It then appends the entries in
/// sequence, and that Add order, not the variable numbering, fixes their positions. Calling SetData
/// again discards the cached list and builds fresh objects.
/// </summary>
public class Chapter2_Data {



	//章节数据列表
	static System.Collections.Generic.List< ChapterEventData > EventDataList;
	
	//获取数据列表
	static public System.Collections.Generic.List< ChapterEventData > GetData()
	{
		// The null check delays building the 27 entries until the first call. Because the same
		// reference is handed out each time, a caller that modifies the returned list changes it
		// for every caller after it.
		if( EventDataList == null) 
		{
			SetData();
		}
		return EventDataList;
		
	}



	static public void SetData()
	{
		// Ids follow the pattern c02-NN and run from c02-01 to c02-33 without gaps across the
		// entries below. Each click-word entry uses up two consecutive ids.
		ChapterEventData Chapter2_Data_01 = new ChapterEventData ();
		Chapter2_Data_01.SetAsideData ("c02-01","Aside01");


		
		ChapterEventData Chapter2_Data_02 = new ChapterEventData();		
		// In this chapter every dialogue entry passes string.Empty as its third argument. The
		// fourth string can repeat across entries, e.g. "OldMonkey" at c02-02 and c02-04.
		Chapter2_Data_02.SetSinglePersonData ("c02-02",  "lw_1", string.Empty, "OldMonkey");
		
		ChapterEventData Chapter2_Data_03 = new ChapterEventData();		
		Chapter2_Data_03.SetSinglePersonData ("c02-03","lw_2", string.Empty, "Bone 3");
		
		ChapterEventData Chapter2_Data_04 = new ChapterEventData();		
		Chapter2_Data_04.SetSinglePersonData ("c02-04","lw_3", string.Empty, "OldMonkey");
		
		ChapterEventData Chapter2_Data_05 = new ChapterEventData();		
		Chapter2_Data_05.SetSinglePersonData ("c02-05","lw_4", string.Empty, "Bone 4");


		ChapterEventData Chapter2_Data_06 = new ChapterEventData();
		
		Chapter2_Data_06.SetAsideData ("c02-06","Aside02");
		
		//feng字
		
		ChapterEventData Chapter2_Data_07 = new ChapterEventData();		
		
		// The four-argument form used for every word in this chapter passes string.Empty second
		// and a comma-separated list of four numbers last. Those numbers vary per word, e.g. the
		// xue word below uses "2.8,2,2,2" and the mu and yun words use "2,0,2,2".
		ClickWordData FengWordData = new ClickWordData ("feng_02_Zi", string.Empty, "FengFinger", "0,2,2,2");		
		
		
		// Two ids, c02-07 and c02-08, are packed into one comma-separated string. That is why the
		// next entry resumes at c02-09.
		Chapter2_Data_07.SetClickWordData ("c02-07,c02-08", FengWordData, "fengZi");	 
		
		//dian字
		
		ChapterEventData Chapter2_Data_08 = new ChapterEventData();		
		
		ClickWordData DianWordData = new ClickWordData ("dian_02_Zi", string.Empty, "DianFinger", "0,2,2,2");		
		
		
		
		Chapter2_Data_08.SetClickWordData ("c02-09,c02-10", DianWordData, "dianZi");


		ChapterEventData Chapter2_Data_09 = new ChapterEventData();		
		
		ClickWordData YuWordData = new ClickWordData ("yu_02_Zi", string.Empty, "YuFinger", "0,2,2,2");		
		
		
		
		Chapter2_Data_09.SetClickWordData ("c02-11,c02-12", YuWordData, "yuZi");

		ChapterEventData Chapter2_Data_10 = new ChapterEventData();
		// Narration entries take only an id and a second key, numbered Aside01 to Aside05 through
		// the chapter.
		Chapter2_Data_10.SetAsideData ("c02-13","Aside03");
		
		ChapterEventData Chapter2_Data_11 = new ChapterEventData();
		Chapter2_Data_11.SetSinglePersonData ("c02-14","WuKongSpeak", string.Empty, "Wukong7");
		

		ChapterEventData Chapter2_Data_12 = new ChapterEventData();	
		Chapter2_Data_12.SetAsideData ("c02-15","Aside04");
		
		//血字
		ChapterEventData Chapter2_Data_13 = new ChapterEventData();		
		
		// This is the only word in the chapter whose last string contains a decimal value.
		ClickWordData XueWordData = new ClickWordData ("xue_02_Zi", string.Empty, "XueZiFinger", "2.8,2,2,2");		
		
		
		Chapter2_Data_13.SetClickWordData ("c02-16,c02-17", XueWordData, "xueZi");		
		
		ChapterEventData Chapter2_Data_14 = new ChapterEventData();
		Chapter2_Data_14.SetSinglePersonData ("c02-18",  "xs_1", string.Empty, "WK");
		
		ChapterEventData Chapter2_Data_15 = new ChapterEventData();		
		Chapter2_Data_15.SetSinglePersonData ("c02-19",  "xs_2", string.Empty, "SHIFU");
		
		ChapterEventData Chapter2_Data_16 = new ChapterEventData();		
		Chapter2_Data_16.SetSinglePersonData ("c02-20",  "xs_3", string.Empty, "SHIFU");
		
		ChapterEventData Chapter2_Data_17 = new ChapterEventData();		
		Chapter2_Data_17.SetSinglePersonData ("c02-21",  "xs_4", string.Empty, "WK");
		
		ChapterEventData Chapter2_Data_18 = new ChapterEventData();		
		Chapter2_Data_18.SetAsideData ("c02-22","Aside05");
		
		ChapterEventData Chapter2_Data_19 = new ChapterEventData();		
		Chapter2_Data_19.SetSinglePersonData ("c02-23", "xss_1", string.Empty, "shiDiShock");
		
		ChapterEventData Chapter2_Data_20 = new ChapterEventData();		
		Chapter2_Data_20.SetSinglePersonData ("c02-24",  "xss_2", string.Empty, "WuKongStand");
		
		ChapterEventData Chapter2_Data_21 = new ChapterEventData();		
		
		ClickWordData MuWordData = new ClickWordData ("mu_02_Zi", string.Empty, "MuTouFinger", "2,0,2,2");		
		
		
		Chapter2_Data_21.SetClickWordData ("c02-25,c02-26", MuWordData, "muZi");
		
		
		ChapterEventData Chapter2_Data_22 = new ChapterEventData();
		Chapter2_Data_22.SetSinglePersonData ("c02-27", "ShiDiSpeak", string.Empty, "shiXiong");
		

		ChapterEventData Chapter2_Data_23 = new ChapterEventData();		
		Chapter2_Data_23.SetSinglePersonData ("c02-28",  "xs6_1", string.Empty, "shifu");
		
		ChapterEventData Chapter2_Data_24 = new ChapterEventData();		
		Chapter2_Data_24.SetSinglePersonData ("c02-29", "xs6_2", string.Empty,  "shifu");
		
		ChapterEventData Chapter2_Data_25 = new ChapterEventData();		
		Chapter2_Data_25.SetSinglePersonData ("c02-30",  "xs6_3", string.Empty, "WuKong4");
		
		ChapterEventData Chapter2_Data_26 = new ChapterEventData();		
		Chapter2_Data_26.SetSinglePersonData ("c02-31", "xs6_4", string.Empty,  "shifu");
		
		
		ChapterEventData Chapter2_Data_27 = new ChapterEventData();
		
		ClickWordData YunWordData = new ClickWordData ("yun_02_Zi", string.Empty, "YunZiFinger", "2,0,2,2");		
		
		
		// The last built entry covers c02-32 and c02-33, closing the id range for this chapter.
		Chapter2_Data_27.SetClickWordData ("c02-32,c02-33", YunWordData, "YunZi");		
		
		
		//添加数据
		EventDataList = new System.Collections.Generic.List< ChapterEventData >();
		
		// Entries are appended in the order they were built, giving 27 elements at indexes 0 to
		// 26. A new step must be both created above and added here at the matching position, or it
		// never reaches the list.
		EventDataList.Add(Chapter2_Data_01);
		EventDataList.Add(Chapter2_Data_02);
		EventDataList.Add(Chapter2_Data_03);
		EventDataList.Add(Chapter2_Data_04);
		EventDataList.Add(Chapter2_Data_05);
		EventDataList.Add(Chapter2_Data_06);
		EventDataList.Add(Chapter2_Data_07);
		EventDataList.Add(Chapter2_Data_08);
		EventDataList.Add(Chapter2_Data_09);
		EventDataList.Add(Chapter2_Data_10);
		EventDataList.Add(Chapter2_Data_11);
		EventDataList.Add(Chapter2_Data_12);
		EventDataList.Add(Chapter2_Data_13);
		EventDataList.Add(Chapter2_Data_14);
		EventDataList.Add(Chapter2_Data_15);
		EventDataList.Add(Chapter2_Data_16);
		EventDataList.Add(Chapter2_Data_17);
		EventDataList.Add(Chapter2_Data_18);		
		EventDataList.Add(Chapter2_Data_19);
		EventDataList.Add(Chapter2_Data_20);
		EventDataList.Add(Chapter2_Data_21);
		EventDataList.Add(Chapter2_Data_22);
		EventDataList.Add(Chapter2_Data_23);
		EventDataList.Add(Chapter2_Data_24);
		EventDataList.Add(Chapter2_Data_25);
		EventDataList.Add(Chapter2_Data_26);
		EventDataList.Add(Chapter2_Data_27);
	}
}
