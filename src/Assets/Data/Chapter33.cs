/*
 * Builds the ordered event list for chapter 33 on its first request and caches it in a static
 * field shared by all callers. GetData calls SetData only while the field is null. SetData creates
 * 23 ChapterEventData entries, reusing one local variable for every ClickWordData it makes, and
 * appends the entries in order. The list position comes from the Add sequence, which places
 * Chapter33_Data_22 directly after Chapter33_Data_8.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the cached list is shared across the program rather than held per
/// instance.
/// </summary>
public class Chapter33_Data {




	//章节数据列表
	static System.Collections.Generic.List< ChapterEventData > EventDataList;
	
	//获取数据列表
	static public System.Collections.Generic.List< ChapterEventData > GetData()
	{
		
		// Construction happens once. Afterwards the same list reference is returned, and any
		// change a caller makes to it is seen by later callers.
		if( EventDataList == null) 
		{
			
			SetData();
			
		}
		
		
		
		return EventDataList;


		
	}
	
	static public void SetData()
	{
		
		ChapterEventData Chapter33_Data_1 = new ChapterEventData ();

		// This local is reassigned for each later word. Each assignment creates a new object, and
		// entries already set up keep the object that was passed to them.
		ClickWordData Hui_ClickWord_Data = new ClickWordData ("yuan_33_Zi","Word_Hui_Image_2");
		
		
		// The first entry packs two ids, c33-01 and c33-02. Later click-word entries use the
		// literal NULL in the first slot.
		Chapter33_Data_1.SetClickWordData ("c33-01,c33-02", Hui_ClickWord_Data, "yuanzi");
		
		ChapterEventData Chapter33_Data_2 = new ChapterEventData ();
		Chapter33_Data_2.SetSinglePersonData ("c33-03", "Wukongspeak1", "BaJie","wk5");
		
		ChapterEventData Chapter33_Data_3 = new ChapterEventData ();
		Hui_ClickWord_Data = new ClickWordData ("ji_33_Zi","Word_Hui_Image_2");
		
		
		Chapter33_Data_3.SetClickWordData ("NULL,c33-04", Hui_ClickWord_Data, "jizi");  


		
		ChapterEventData Chapter33_Data_4 = new ChapterEventData ();
		Chapter33_Data_4.SetSinglePersonData ("c33-05", "Wukongspeak2", "BaJie","Bone 16");
		
		ChapterEventData Chapter33_Data_5 = new ChapterEventData ();
		Chapter33_Data_5.SetSinglePersonData ("c33-06", "Wukongspeak10", "BaJie","Bone 16");
		
		ChapterEventData Chapter33_Data_6 = new ChapterEventData ();
		Chapter33_Data_6.SetAsideData ("c33-07","Aside01");
		
		ChapterEventData Chapter33_Data_7 = new ChapterEventData ();
		Chapter33_Data_7.SetSinglePersonData ("c33-08", "Wukongspeak3", "BaJie","Bone 17");
		
		ChapterEventData Chapter33_Data_8 = new ChapterEventData ();
		
		Hui_ClickWord_Data = new ClickWordData ("shi_33_Zi","Word_Hui_Image_2");
		
		Chapter33_Data_8.SetClickWordData ("NULL,c33-09", Hui_ClickWord_Data, "shizi");
		
		ChapterEventData Chapter33_Data_22 = new ChapterEventData ();
		
		Hui_ClickWord_Data = new ClickWordData ("bai_33_Zi","Word_Hui_Image_2");
		
		// This entry carries id c33-34 and is added right after the c33-09 entry. Its list
		// position therefore falls between c33-09 and c33-10, regardless of its variable number or
		// id.
		Chapter33_Data_22.SetClickWordData ("NULL,c33-34", Hui_ClickWord_Data, "baizi");
		
		ChapterEventData Chapter33_Data_9 = new ChapterEventData ();
		Chapter33_Data_9.SetSinglePersonData ("c33-10", "Erlangshenspeak1", "BaJie","Bone 9");
		
		ChapterEventData Chapter33_Data_10 = new ChapterEventData ();
		Chapter33_Data_10.SetSinglePersonData ("c33-11", "Wukongspeak4", "BaJie","Bone 17");
		
		ChapterEventData Chapter33_Data_11 = new ChapterEventData ();
		Chapter33_Data_11.SetSinglePersonData ("c33-12", "Erlangshenspeak2", "BaJie","Bone 24");
		
		ChapterEventData Chapter33_Data_12 = new ChapterEventData ();
		Chapter33_Data_12.SetSinglePersonData ("c33-13", "Erlangshenspeak10", "BaJie","Bone 24");
		
		ChapterEventData Chapter33_Data_13 = new ChapterEventData ();
		
		Hui_ClickWord_Data = new ClickWordData ("bei_33_Zi","Word_Hui_Image_2");
		
		Chapter33_Data_13.SetClickWordData ("NULL,c33-14", Hui_ClickWord_Data, "beizi");
		
		ChapterEventData Chapter33_Data_14 = new ChapterEventData ();
		Chapter33_Data_14.SetSinglePersonData ("c33-15", "Erlangshenspeak3", "BaJie","Bone 25");
		
		ChapterEventData Chapter33_Data_15 = new ChapterEventData ();
		Chapter33_Data_15.SetSinglePersonData ("c33-16", "Wukongspeak5", "BaJie","Bone 30");
		
		ChapterEventData Chapter33_Data_16 = new ChapterEventData ();
		Chapter33_Data_16.SetSinglePersonData ("c33-17", "Erlangshenspeak4", "BaJie","Bone 25");
		
		ChapterEventData Chapter33_Data_17 = new ChapterEventData ();
		
		Hui_ClickWord_Data = new ClickWordData ("fan_33_Zi","Word_Hui_Image_2");
		
		Chapter33_Data_17.SetClickWordData ("NULL,c33-18", Hui_ClickWord_Data, "fanzi");
		
		ChapterEventData Chapter33_Data_18 = new ChapterEventData ();
		Chapter33_Data_18.SetSinglePersonData ("c33-19", "Erlangshenspeak5", "BaJie","Bone 9");
		
		ChapterEventData Chapter33_Data_19 = new ChapterEventData ();
		Chapter33_Data_19.SetSinglePersonData ("c33-20", "Erlangshenspeak8", "BaJie","Bone 9");
		
		ChapterEventData Chapter33_Data_20 = new ChapterEventData ();
		Chapter33_Data_20.SetSinglePersonData ("c33-21", "Wukongspeak6", "BaJie","Bone 30");
		
		ChapterEventData Chapter33_Data_21 = new ChapterEventData ();
		Chapter33_Data_21.SetSinglePersonData ("c33-22", "Erlangshenspeak6", "BaJie","Bone 31");
		
		ChapterEventData Chapter33_Data_23 = new ChapterEventData ();
		// The final entry uses the name Chapter33_Data_23 because _22 is already taken above. Its
		// id c33-23 follows c33-22 directly.
		Chapter33_Data_23.SetSinglePersonData ("c33-23", "Wukongspeak7", "BaJie","Bone 32");


		//添加数据
		EventDataList = new System.Collections.Generic.List< ChapterEventData >();
		
		// 23 entries are appended, indexes 0 to 22. Chapter33_Data_22 lands at index 8, and every
		// entry built after it shifts one place later than its number suggests.
		EventDataList.Add(Chapter33_Data_1);
		EventDataList.Add(Chapter33_Data_2);
		EventDataList.Add(Chapter33_Data_3);
		EventDataList.Add(Chapter33_Data_4);
		EventDataList.Add(Chapter33_Data_5);
		EventDataList.Add(Chapter33_Data_6);
		EventDataList.Add(Chapter33_Data_7);
		EventDataList.Add(Chapter33_Data_8);
		EventDataList.Add(Chapter33_Data_22);
		EventDataList.Add(Chapter33_Data_9);
		EventDataList.Add(Chapter33_Data_10);
		EventDataList.Add(Chapter33_Data_11);
		EventDataList.Add(Chapter33_Data_12);
		EventDataList.Add(Chapter33_Data_13);
		EventDataList.Add(Chapter33_Data_14);
		EventDataList.Add(Chapter33_Data_15);
		EventDataList.Add(Chapter33_Data_16);
		EventDataList.Add(Chapter33_Data_17);
		EventDataList.Add(Chapter33_Data_18);
		EventDataList.Add(Chapter33_Data_19);
		EventDataList.Add(Chapter33_Data_20);
		EventDataList.Add(Chapter33_Data_21);	
		EventDataList.Add(Chapter33_Data_23);
		
		
		
	}
	
}
