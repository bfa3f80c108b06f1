/*
 * Builds, on first request, the ordered list of chapter 1 story events. It mixes click-a-word
 * steps, narration entries from SetAsideData and single-speaker entries. GetData calls SetData
 * only while the static list is null, so the list is built once and shared. The list is filled
 * only after every event has been created, and its order comes from the Add calls alone.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter1_Data {

	/// <summary>
	/// Null until built. A further SetData call replaces it, and callers keep whatever list they
	/// already hold.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	/// <summary>
	/// Does nothing, since the class keeps only static state.
	/// </summary>
	public Chapter1_Data(){
	}
	
	/// <summary>
	/// On the first call the list is null, so SetData runs and 24 entries are returned. Later calls
	/// return the same list.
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
		ClickWordData cwd = new ClickWordData ("shanZi", "Word_Hui_Image_1", "ShanFinger", "0,0,2,2");
		// This chapter passes "Word_Hui_Image_1" for every click word, while chapters 16–19 pass
		// "Word_Hui_Image_2".
		c1ed.SetClickWordData ("c01-01,c01-02",cwd,"StartShan");
		//C3
		ChapterEventData c3ed = new ChapterEventData ();
		c3ed.SetAsideData ("sound29","Aside");
		//C4
		ChapterEventData c4ed = new ChapterEventData ();
		cwd = new ClickWordData ("shi_01_Zi", "Word_Hui_Image_1", "ShiFinger", "0,0,2,2");
		c4ed.SetClickWordData ("c01-03,c01-04",cwd,"StartShi");
		//C5
		ChapterEventData c5ed = new ChapterEventData ();
		cwd = new ClickWordData ("ri_01_Zi", "Word_Hui_Image_1", "RiFinger", "0,0,2,2");
		c5ed.SetClickWordData ("c01-05,c01-06",cwd,"StartRi");
		//C6
		ChapterEventData c6ed = new ChapterEventData ();
		cwd = new ClickWordData ("yue_01_Zi", "Word_Hui_Image_1", "YueFinger", "0,0,2,2");
		c6ed.SetClickWordData ("c01-07,c01-08",cwd,"StartYue");
		//C7
		ChapterEventData c7ed = new ChapterEventData ();
		c7ed.SetAsideData ("c01-09","Aside02");
		//C8
		ChapterEventData c8ed = new ChapterEventData ();
		c8ed.SetAsideData ("c01-10","Aside01");
		//C9
		ChapterEventData c9ed = new ChapterEventData ();
		c9ed.SetSinglePersonData ("c01-11","MonkeySpeak","Monkey","MK2");
		//C10
		ChapterEventData c10ed = new ChapterEventData ();
		c10ed.SetAsideData ("c01-12","Aside");
		//C11
		ChapterEventData c11ed = new ChapterEventData ();
		// The third argument here is "Bone 16", where the other click words in this chapter pass a
		// name ending in "Finger".
		cwd = new ClickWordData ("tu_01_Zi", "Word_Hui_Image_1", "Bone 16", "0,0,2,2");
		c11ed.SetClickWordData ("c01-13,c01-14",cwd,"StartTu");
		//C12
		ChapterEventData c12ed = new ChapterEventData ();
		// C12 to C14 pass string.Empty as the third argument rather than a name.
		c12ed.SetSinglePersonData ("c01-15","10_1",string.Empty,"Bone 11");
		//C13
		ChapterEventData c13ed = new ChapterEventData ();
		c13ed.SetSinglePersonData ("c01-16","10_2",string.Empty,"Bone 14");
		//C14
		ChapterEventData c14ed = new ChapterEventData ();
		c14ed.SetSinglePersonData ("c01-17","10_3",string.Empty,"Bone 11");
		//C15
		ChapterEventData c15ed = new ChapterEventData ();
		c15ed.SetAsideData ("c01-18","Aside05");
		//C16
		ChapterEventData c16ed = new ChapterEventData ();
		c16ed.SetSinglePersonData ("c01-19","Caption1","OldMonkey","OldMonkey");
		//C17
		ChapterEventData c17ed = new ChapterEventData ();
		cwd = new ClickWordData ("shui_01_Zi", "Word_Hui_Image_1", "WaterFinger", "0,0,2,2");
		c17ed.SetClickWordData ("c01-20,c01-21",cwd,"WordShui");
		//C18
		ChapterEventData c18ed = new ChapterEventData ();
		c18ed.SetSinglePersonData ("c01-22","Caption2","OldMonkey","OldMonkey");
		//C19
		ChapterEventData c19ed = new ChapterEventData ();
		// The id c01-36 sits between c01-22 and c01-23, so the entry's position comes from the
		// list, not from the id's number.
		c19ed.SetAsideData ("c01-36","Caption3");
		//C20
		ChapterEventData c20ed = new ChapterEventData ();
		c20ed.SetSinglePersonData ("c01-23","Caption4","OldMonkey","YoungMonkey");
		//C21
		ChapterEventData c21ed = new ChapterEventData ();
		c21ed.SetAsideData ("c01-24","WUKONG");
		//C22
		ChapterEventData c22ed = new ChapterEventData ();
		c22ed.SetSinglePersonData ("c01-25","Caption","OldMonkey","Wukong");
		//C23
		ChapterEventData c23ed = new ChapterEventData ();
		// An aside entry whose second argument is "StartFX". It takes the same two-argument form
		// as the other SetAsideData calls.
		c23ed.SetAsideData ("c01-26","StartFX");
		//C24
		ChapterEventData c24ed = new ChapterEventData ();
		c24ed.SetAsideData ("c01-27","Aside03");
		//C25
		ChapterEventData c25ed = new ChapterEventData ();
		c25ed.SetSinglePersonData ("c01-28","Xiaohuaspeak","XiaoHua","LadyMonkey");
		//C26
		ChapterEventData c26ed = new ChapterEventData ();
		c26ed.SetSinglePersonData ("c01-29","Panghouspeak","Panghou","FatMonkey");
		
		#region 全部加入列表
		// A fresh list on each run. The Add lines below set each entry's index, starting with c1ed
		// at index 0 and c4ed at index 1.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add (c1ed);
		EventDataList.Add (c4ed);
		EventDataList.Add (c5ed);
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
		EventDataList.Add (c18ed);
		EventDataList.Add (c19ed);
		EventDataList.Add (c20ed);
		EventDataList.Add (c21ed);
		EventDataList.Add (c22ed);
		EventDataList.Add (c23ed);
		EventDataList.Add (c24ed);
		EventDataList.Add (c25ed);
		EventDataList.Add (c26ed);
		#endregion
	}
}
