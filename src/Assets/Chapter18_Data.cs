/*
 * Builds, on first request, the ordered list of chapter 18 story events. It mixes a narration
 * entry made with SetAsideData, single-speaker entries and click-a-word steps. GetData runs
 * SetData only while the static list is null, so the same list instance is returned after the
 * first call. All events are created first, then added to a new list whose order follows the Add
 * calls rather than the numbers in the ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter18_Data{
	
	/// <summary>
	/// Static and shared, with null meaning not yet built. A direct SetData call builds a
	/// replacement, and lists already handed out are not updated.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	/// <summary>
	/// Empty, because nothing here is per instance.
	/// </summary>
	public Chapter18_Data(){
	}
	
	/// <summary>
	/// On first use this builds 27 entries through SetData. Afterwards it returns that list
	/// unchanged.
	/// </summary>
	public static List<ChapterEventData> GetData(){
		if(EventDataList == null){
			SetData ();
		}
		return EventDataList;
	}
	public static void SetData(){
		//C1
		ChapterEventData c1ed = new ChapterEventData ();
		// SetAsideData takes just an id and one name, with no speaker names, unlike
		// SetSinglePersonData.
		c1ed.SetAsideData ("c18-01","PangBai");
		
		//C2
		ChapterEventData c2ed = new ChapterEventData ();
		c2ed.SetSinglePersonData ("c18-02","BaJieSpeak","BaJie","BaJie");
		
		//C3
		ChapterEventData c3ed = new ChapterEventData ();
		c3ed.SetSinglePersonData ("c18-03","WuKongSpeakToTangSeng","Monkey","WuKong");
		
		//C4
		ChapterEventData c4ed = new ChapterEventData ();
		c4ed.SetSinglePersonData ("c18-04","TangSengs","TangSeng","TS");
		
		//C4 C5
		ChapterEventData c45ed = new ChapterEventData ();
		ClickWordData cwd = new ClickWordData ("Xing_18_Zi", "Word_Hui_Image_2", "XingZiFinger", "2,2,2,2");
		// Both slots hold real ids, so this entry spans c18-04 and c18-05. The later click words
		// lead with "NULL" instead.
		c45ed.SetClickWordData ("c18-04,c18-05",cwd,"ShowXingZi");
		
		//C6
		ChapterEventData c6ed = new ChapterEventData ();
		c6ed.SetSinglePersonData ("c18-06","TangSengSpeak1","TangSeng","TS");
		
		//C7
		ChapterEventData c7ed = new ChapterEventData ();
		cwd = new ClickWordData ("shao_18_Zi", "Word_Hui_Image_2", "ShaoZiFinger", "0,0,2,2");
		// The literal text "NULL" fills the first id slot here. It is a string, not a null
		// reference.
		c7ed.SetClickWordData ("NULL,c18-07",cwd,"ShowShaoZi");
		
		//C8
		ChapterEventData c8ed = new ChapterEventData ();
		c8ed.SetSinglePersonData ("c18-08","TangSengSpeak2","TangSeng","TS");
		
		//C9
		ChapterEventData c9ed = new ChapterEventData ();
		c9ed.SetSinglePersonData ("c18-09","BeiJiXingJunSpeak","BeiJiXingJun","beidouzhenj");
		
		//C10
		ChapterEventData c10ed = new ChapterEventData ();
		cwd = new ClickWordData ("dou_18_Zi", "Word_Hui_Image_2", "DouZiFinger", "0,0,2,2");
		// C10 and C11 are consecutive click-word entries with no speaker event between them, and
		// each gets its own fresh ClickWordData.
		c10ed.SetClickWordData ("NULL,c18-10",cwd,"ShowDouZi");
		
		//C11
		ChapterEventData c11ed = new ChapterEventData ();
		cwd = new ClickWordData ("jun_18_Zi", "Word_Hui_Image_2", "JunZiFinger", "0,0,2,2");
		c11ed.SetClickWordData ("NULL,c18-11",cwd,"ShowJunZi");
		
		//C12
		ChapterEventData c12ed = new ChapterEventData ();
		c12ed.SetSinglePersonData ("c18-12","WuKongSpeakToBeiDouXingJun","Monkey","WuKong");
		
		//C13
		ChapterEventData c13ed = new ChapterEventData ();
		c13ed.SetSinglePersonData ("c18-13","BeiJiXingJunS","BeiJiXingJun","beidouzhenj2");
		
		//C14
		ChapterEventData c14ed = new ChapterEventData ();
		c14ed.SetSinglePersonData ("c18-14","BaJieSpeak1","BaJie1","BaJie2");
		
		//C15
		ChapterEventData c15ed = new ChapterEventData ();
		c15ed.SetSinglePersonData ("c18-15","WuKongSpeak1","Monkey","WuKong");
		
		//C16
		ChapterEventData c16ed = new ChapterEventData ();
		c16ed.SetSinglePersonData ("c18-16","XiaoBaiSpeakToTangSeng","XiaoBai","longnv");
		
		//C17
		ChapterEventData c17ed = new ChapterEventData ();
		c17ed.SetSinglePersonData ("c18-17","TangSengSpeak01","TangSeng","TS2");
		
		//C18 C19
		ChapterEventData c1819ed = new ChapterEventData ();
		cwd = new ClickWordData ("jian_18_Zi", "Word_Hui_Image_2", "JianZiFinger", "0,0,2,2");
		// cwd is reassigned rather than modified, so the object given to C11 is not affected.
		c1819ed.SetClickWordData ("c18-18,c18-36",cwd,"ShowJianZi");
		
		//C19
		ChapterEventData c19ed = new ChapterEventData ();
		c19ed.SetSinglePersonData ("c18-19","WuKongSpeak2","Monkey","wk3");
		
		//C20
		ChapterEventData c20ed = new ChapterEventData ();
		c20ed.SetSinglePersonData ("c18-20","XiaoBaiSpeak1","XiaoBai","longn3");
		
		//C21
		ChapterEventData c21ed = new ChapterEventData ();
		c21ed.SetSinglePersonData ("c18-21","WuKongSpeak3","Monkey","wk2");
		
		//C22
		ChapterEventData c22ed = new ChapterEventData ();
		c22ed.SetSinglePersonData ("c18-22","BaJieSpeak2","BaJie1","bajie6-1");
		
		//C23
		ChapterEventData c23ed = new ChapterEventData ();
		cwd = new ClickWordData ("bi_18_Zi", "Word_Hui_Image_2", "BiZiFinger", "0,0,2,2");
		// The last click word in this chapter follows the same pattern: "NULL" first, then its own
		// id, with "0,0,2,2" as the text after the finger name.
		c23ed.SetClickWordData ("NULL,c18-23",cwd,"ShowBiZi");
		
		//C24
		ChapterEventData c24ed = new ChapterEventData ();
		c24ed.SetSinglePersonData ("c18-24","BaJieSpeakToXiaoBai","BaJie1","bajie6-1");
		
		//C25
		ChapterEventData c25ed = new ChapterEventData ();
		c25ed.SetSinglePersonData ("c18-25","BaiBai","XiaoBai","longn4");
		
		//C26
		ChapterEventData c26ed = new ChapterEventData ();
		c26ed.SetSinglePersonData ("c18-26","bajie","BaJie1","bajie6-1");
		
		//C27
		ChapterEventData c27ed = new ChapterEventData ();
		c27ed.SetSinglePersonData ("c18-27","WuKongSpeak4","Monkey1","wk5");

		#region 全部加入列表
		// A new list is created on every SetData run. The Add lines below give the final order,
		// with c45ed placed right after c4ed.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add (c1ed);
		EventDataList.Add (c2ed);
		EventDataList.Add (c3ed);
		EventDataList.Add (c4ed);
		EventDataList.Add (c45ed);
		EventDataList.Add (c6ed);
		EventDataList.Add (c7ed);
		EventDataList.Add (c8ed);
		EventDataList.Add (c9ed);
		EventDataList.Add (c10ed);
		EventDataList.Add (c11ed);
		EventDataList.Add (c12ed);
		EventDataList.Add (c13ed);
		EventDataList.Add (c14ed);
		EventDataList.Add (c15ed);
		EventDataList.Add (c16ed);
		EventDataList.Add (c17ed);
		EventDataList.Add (c1819ed);
		EventDataList.Add (c19ed);
		EventDataList.Add (c20ed);
		EventDataList.Add (c21ed);
		EventDataList.Add (c22ed);
		EventDataList.Add (c23ed);
		EventDataList.Add (c24ed);
		EventDataList.Add (c25ed);
		EventDataList.Add (c26ed);
		EventDataList.Add (c27ed);
		#endregion
	}
}
