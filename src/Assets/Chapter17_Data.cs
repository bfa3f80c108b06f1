/*
 * Builds, on first request, the ordered list of chapter 17 story events. Most entries are
 * single-speaker events, with click-a-word steps placed between them. GetData calls SetData only
 * while the static list is null, so the list is built once and then shared. Events are created one
 * by one and appended to a new list only at the end, and the order of the Add calls is the order
 * of the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter17_Data{
	
	/// <summary>
	/// Null until the first GetData call. Calling SetData directly replaces it with a new list, and
	/// earlier callers keep their reference to the previous one.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	/// <summary>
	/// Has no effect, since all data lives in static members.
	/// </summary>
	public Chapter17_Data(){
	}
	
	/// <summary>
	/// For example, the first call finds null, builds 29 entries and returns them. The second call
	/// returns that same list without rebuilding it.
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
		// Each single-speaker call takes one id and three names. C1 and C2 share the last two
		// names and differ only in the second.
		c1ed.SetSinglePersonData ("c17-01","GaoXiaoLanSpeak","GaoXiaoLan","GaoXiaoLan01");
		
		//C2
		ChapterEventData c2ed = new ChapterEventData ();
		c2ed.SetSinglePersonData ("c17-02","GaoXiaoLanSpeak1","GaoXiaoLan","GaoXiaoLan01");
		
		//C3
		ChapterEventData c3ed = new ChapterEventData ();
		ClickWordData cwd = new ClickWordData ("bu_17_Zi", "Word_Hui_Image_2", "BuZiFinger", "0,0,2,2");
		// "NULL" here is literal text inside the id pair, not a C# null reference. The same form
		// appears again at C13 and C21.
		c3ed.SetClickWordData ("NULL,c17-03",cwd,"ShowBuZi");
		
		//C4
		ChapterEventData c4ed = new ChapterEventData ();
		// Passes a real C# null for the fourth argument where every other entry passes a name. How
		// ChapterEventData handles that depends on its own code.
		c4ed.SetSinglePersonData ("c17-04","WuKongXiaoBaiSpeak","WuKongXiaoBai",null);
		
		//C5
		ChapterEventData c5ed = new ChapterEventData ();
		c5ed.SetSinglePersonData ("c17-05","XiaoLanSpeak","GaoXiaoLan1","GaoXiaoLan02");
		
		//C6
		ChapterEventData c6ed = new ChapterEventData ();
		c6ed.SetSinglePersonData ("c17-06","XiaoLanSpeak1","GaoXiaoLan1","GaoXiaoLan02");
		
		//C7 C8
		ChapterEventData c78ed = new ChapterEventData ();
		cwd = new ClickWordData ("da_17_Zi", "Word_Hui_Image_2", "DaZiFinger", "0,0,2,2");
		// Every click word in this chapter passes "Word_Hui_Image_2" and "0,0,2,2", so only the
		// word, finger and trigger names change.
		c78ed.SetClickWordData ("c17-07,c17-08",cwd,"ShowDaZi");
		
		//C8 C9
		ChapterEventData c89ed = new ChapterEventData ();
		// This entry takes only c17-09 although the comment names C8 and C9, because c17-08 is
		// already carried by the C7/C8 entry above.
		c89ed.SetSinglePersonData ("c17-09","XiaoLanSpeak2","GaoXiaoLan1","gxl1");
		
		//C10
		ChapterEventData c10ed = new ChapterEventData ();
		c10ed.SetSinglePersonData ("c17-10","XiaoBaiSpeak","XiaoBai","xb1");
		
		//C11
		ChapterEventData c11ed = new ChapterEventData ();
		c11ed.SetSinglePersonData ("c17-11","WuKongSpeak","Monkey","wk02");
		
		//C12
		ChapterEventData c12ed = new ChapterEventData ();
		c12ed.SetSinglePersonData ("c17-12","XiaoBaiSpeak1","XiaoBai","xb1");
		
		//C13
		ChapterEventData c13ed = new ChapterEventData ();
		cwd = new ClickWordData ("hui_17_Zi", "Word_Hui_Image_2", "HuiZiFinger", "0,0,2,2");
		c13ed.SetClickWordData ("NULL,c17-13",cwd,"ShowHuiZi");
		
		//C14
		ChapterEventData c14ed = new ChapterEventData ();
		c14ed.SetSinglePersonData ("c17-14","XiaoBaiSpeak2","XiaoBai","xb1");
		
		//C15
		ChapterEventData c15ed = new ChapterEventData ();
		c15ed.SetSinglePersonData ("c17-15","XiaoLanSpeak3","GaoXiaoLan1","gxl2");
		
		//C16 C17
		ChapterEventData c16_17ed = new ChapterEventData ();
		cwd = new ClickWordData ("tong_17_Zi", "Word_Hui_Image_2", "TongZiFinger", "0,0,2,2");
		// Starts with a real id, not "NULL", so both c17-16 and c17-17 belong to this one entry.
		c16_17ed.SetClickWordData ("c17-16,c17-17",cwd,"ShowTongZi");
		
		//C18
		ChapterEventData c18ed = new ChapterEventData ();
		c18ed.SetSinglePersonData ("c17-18","WuKongSpeak3","Monkey","wk01");
		
		//C19
		ChapterEventData c19ed = new ChapterEventData ();
		c19ed.SetSinglePersonData ("c17-19","WuKongSpeak4","Monkey1","WuKong1");
		
		//C20
		ChapterEventData c20ed = new ChapterEventData ();
		c20ed.SetSinglePersonData ("c17-20","WuYaJing5","WuYaJing","WuYaJing01");
		
		//C21
		ChapterEventData c21ed = new ChapterEventData ();
		cwd = new ClickWordData ("wu_17_Zi", "Word_Hui_Image_2", "WuZiFinger", "0,0,2,2");
		c21ed.SetClickWordData ("NULL,c17-21",cwd,"ShowWuZi");
		
		//C22
		ChapterEventData c22ed = new ChapterEventData ();
		c22ed.SetSinglePersonData ("c17-22","WuKongSpeak5","Monkey","WuKong1");
		
		//C23
		ChapterEventData c23ed = new ChapterEventData ();
		c23ed.SetSinglePersonData ("c17-23","WuYa","WuYaJing","WuYaJing01");
		
		//C24
		ChapterEventData c24ed = new ChapterEventData ();
		c24ed.SetSinglePersonData ("c17-24","BaJieSpeak3","BaJie","BaJie1");
		
		//C25
		ChapterEventData c25ed = new ChapterEventData ();
		c25ed.SetSinglePersonData ("c17-25","WuYaJingSpeak3","WuYaJing","WuYaJing04");
		
		//C26
		ChapterEventData c26ed = new ChapterEventData ();
		c26ed.SetSinglePersonData ("c17-26","BaJie","BaJie","bj2");
		
		//C27
		ChapterEventData c27ed = new ChapterEventData ();
		c27ed.SetSinglePersonData ("c17-27","BaJieSpeakToTangSeng","BaJie","bj2");
		
		//C28
		ChapterEventData c28ed = new ChapterEventData ();
		c28ed.SetSinglePersonData ("c17-28","BaJie2","TangSeng","TangSeng");
		
		//C29
		ChapterEventData c29ed = new ChapterEventData ();
		c29ed.SetSinglePersonData ("c17-29","BaJie3","BaJie","bj2");
		
		//C30
		ChapterEventData c30ed = new ChapterEventData ();
		c30ed.SetSinglePersonData ("c17-30","BaJieSpeakToXiaoLan","BaJie1","bj2");
		
		//C31 C32
		ChapterEventData c31_32ed = new ChapterEventData ();
		cwd = new ClickWordData ("tou_17_Zi", "Word_Hui_Image_2", "TouZiFinger", "0,0,2,2");
		// cwd receives a fresh object here as well, leaving the ClickWordData passed at C21
		// unchanged.
		c31_32ed.SetClickWordData ("c17-31,c17-32",cwd,"ShowTouZi");

		#region 全部加入列表
		// Built only after every event exists. With 29 Add calls, the index of each entry is its
		// position in the lines below.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add (c1ed);
		EventDataList.Add (c2ed);
		EventDataList.Add (c3ed);
		EventDataList.Add (c4ed);
		EventDataList.Add (c5ed);
		EventDataList.Add (c6ed);
		EventDataList.Add (c78ed);
		EventDataList.Add (c89ed);
		EventDataList.Add (c10ed);
		EventDataList.Add (c11ed);
		EventDataList.Add (c12ed);
		EventDataList.Add (c13ed);
		EventDataList.Add (c14ed);
		EventDataList.Add (c15ed);
		EventDataList.Add (c16_17ed);
		EventDataList.Add (c18ed);
		EventDataList.Add (c19ed);
		EventDataList.Add (c20ed);
		EventDataList.Add (c21ed);
		EventDataList.Add (c22ed);
		EventDataList.Add (c23ed);
		EventDataList.Add (c24ed);
		EventDataList.Add (c25ed);
		EventDataList.Add (c26ed);
		EventDataList.Add (c27ed);
		EventDataList.Add (c28ed);
		EventDataList.Add (c29ed);
		EventDataList.Add (c30ed);
		EventDataList.Add (c31_32ed);
		#endregion
	}
}
