/*
 * Builds, on first request, the ordered list of chapter 16 story events. Each entry is a
 * ChapterEventData set up as a single speaker, a two-speaker exchange, or a click-a-word step.
 * GetData runs SetData only while the static list is still null, so every later call returns that
 * same list. SetData creates all events first and only at the end assigns a new list and appends
 * them, so the Add calls decide the entry order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter16_Data{
	
	/// <summary>
	/// Shared by all callers, and null means not built yet. A second SetData call replaces it with
	/// a new list, while callers holding the old list keep the old one.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	/// <summary>
	/// Empty, because every member that holds data is static, so an instance carries nothing.
	/// </summary>
	public Chapter16_Data(){
	}
	
	/// <summary>
	/// The first call sees null, runs SetData and returns 17 entries. Every later call skips
	/// SetData and returns the same list.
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
		ClickWordData cwd = new ClickWordData ("ban_16_Zi", "Word_Hui_Image_2", "banZiFinger", "2,2,2,2");
		// The first argument is a comma-separated pair of ids. cwd is later reassigned to new
		// objects and never changed in place, so whatever this call received stays as it was.
		c1ed.SetClickWordData ("c16-01,c16-02",cwd,"banZi");
		
		//C3
		ChapterEventData c3ed = new ChapterEventData ();
		c3ed.SetSinglePersonData ("c16-03","wuKongSpeak","wukong","WuKong");
		
		//C4 C5
		ChapterEventData c45ed = new ChapterEventData ();
		TwoPersonSpeakData tpsd = new TwoPersonSpeakData ();
		// The text alternates an id with true or false. There are two pairs here, and three in the
		// C24–C26 exchange.
		tpsd.SetOrderList ("c16-04,true,c16-05,false");
		// The first vector has x = -1 and the second has x = 1. The C19/C20 and C24–C26 exchanges
		// use -0.8 and 1, with the speaker names swapped.
		tpsd.setDirection ("cp14_12","cp15_6",new Vector3(-1,1,1),new Vector3(1,1,1));
		c45ed.SetTwoPersonData(tpsd,"wk2bajieSpeak");
		
		//C6
		ChapterEventData c6ed = new ChapterEventData ();
		c6ed.SetSinglePersonData ("c16-06","wuKong2Speak","wukong","WuKong5");
		
		//C7 C8
		ChapterEventData c78ed = new ChapterEventData ();
		c78ed.SetSinglePersonData ("c16-07,c16-08","xiaoBaiBianZi","XiaoBai","BaiLong3");
		
		//C8 C9
		ChapterEventData c89ed = new ChapterEventData ();
		cwd = new ClickWordData ("bian_16_Zi", "Word_Hui_Image_2", "bianZiFinger", "-1,-1,2,2");
		// The first slot is the literal text "NULL", not a C# null. The later click-word entries
		// use the same pattern.
		c89ed.SetClickWordData ("NULL,c16-09",cwd,"bianZi");
		
		//C10
		ChapterEventData c10ed = new ChapterEventData ();
		c10ed.SetSinglePersonData ("c16-10","wuKong3Speak","wukong","WuKong8");
		
		//C11
		ChapterEventData c11ed = new ChapterEventData ();
		c11ed.SetSinglePersonData ("c16-11","bajieSpeak","baJie","bajie2");
		
		//C12
		ChapterEventData c12ed = new ChapterEventData ();
		cwd = new ClickWordData ("jia_16_Zi", "Word_Hui_Image_2", "jiaZiFinger", "2.8,2,2,2");
		c12ed.SetClickWordData ("NULL,c16-12",cwd,"jiaZi");
		
		//C13
		ChapterEventData c13ed = new ChapterEventData ();
		c13ed.SetSinglePersonData ("c16-13","bajieHuaZi","baJie","bajie1");
		
		//C14
		ChapterEventData c14ed = new ChapterEventData ();
		cwd = new ClickWordData ("hua_16_Zi", "Word_Hui_Image_2", "huaZiFinger", "2.8,2,2,2");
		c14ed.SetClickWordData ("NULL,c16-14",cwd,"huaZi");
		
		//C15 C16
		ChapterEventData c1516ed = new ChapterEventData ();
		c1516ed.SetSinglePersonData ("c16-15,c16-16","bajieHaoZi","baJie","bajie1");
		
		//C16 C17
		ChapterEventData c1617ed = new ChapterEventData ();
		cwd = new ClickWordData ("hao_16_Zi", "Word_Hui_Image_2", "haoZiFinger", "2.8,2,2,2");
		c1617ed.SetClickWordData ("NULL,c16-17",cwd,"haoZi");
		
		//C18
		ChapterEventData c18ed = new ChapterEventData ();
		c18ed.SetSinglePersonData ("c16-18","xiaoBaiSpeak","xiaobai","xl02");
		
		//C19 C20
		ChapterEventData c1920ed = new ChapterEventData ();
		tpsd = new TwoPersonSpeakData ();
		tpsd.SetOrderList ("c16-19,false,c16-20,true");
		tpsd.setDirection ("cp15_6","cp14_12",new Vector3(-0.8f,0.8f,0.8f),new Vector3(1,1,1));
		c1920ed.SetTwoPersonData(tpsd,"wk2bajieSpeak1");
		
		//C21 C22 C23
		ChapterEventData c2123ed = new ChapterEventData ();
		tpsd = new TwoPersonSpeakData ();
		tpsd.SetOrderList ("c16-21,false,c16-22,true");
		tpsd.setDirection ("cp15_26","cp15_24",new Vector3(0.8f,0.8f,0.8f),new Vector3(1,1,1));
		// This entry is set twice, first as a two-speaker exchange and then through
		// SetSpeakFinishedClickWord with a click word for c16-23, so one list entry covers three
		// ids.
		c2123ed.SetTwoPersonData(tpsd,"erZi");
		cwd = new ClickWordData ("er_16_Zi", "Word_Hui_Image_2", "erZiFinger", "2,2,2,2");
		c2123ed.SetSpeakFinishedClickWord ("c16-23",cwd);
		
		//C24 C25 C26
		ChapterEventData c2426ed = new ChapterEventData ();
		tpsd = new TwoPersonSpeakData ();
		tpsd.SetOrderList ("c16-24,false,c16-25,true,c16-26,true");
		tpsd.setDirection ("cp15_6","cp14_12",new Vector3(-0.8f,0.8f,0.8f),new Vector3(1,1,1));
		c2426ed.SetTwoPersonData(tpsd,"wk2bajieSpeak2");
		
		#region 全部加入列表
		// The list index is set by this Add order. C3 comes right after C1 because C1's entry
		// already holds both c16-01 and c16-02.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add (c1ed);
		EventDataList.Add (c3ed);
		EventDataList.Add (c45ed);
		EventDataList.Add (c6ed);
		EventDataList.Add (c78ed);
		EventDataList.Add (c89ed);
		EventDataList.Add (c10ed);
		EventDataList.Add (c11ed);
		EventDataList.Add (c12ed);
		EventDataList.Add (c13ed);
		EventDataList.Add (c14ed);
		EventDataList.Add (c1516ed);
		EventDataList.Add (c1617ed);
		EventDataList.Add (c18ed);
		EventDataList.Add (c1920ed);
		EventDataList.Add (c2123ed);
		EventDataList.Add (c2426ed);
		#endregion
	}
}
