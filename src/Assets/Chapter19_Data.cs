/*
 * Builds, on first request, the ordered list of chapter 19 story events. Single-speaker entries
 * alternate with click-a-word steps. GetData runs SetData only when the static list is null, so
 * the list is built once and then shared. Entries are appended to a new list only after all of
 * them exist, and the order of the Add calls sets each index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Inherits MonoBehaviour, yet every data member is static, so GetData can be reached without any
/// component instance.
/// </summary>
public class Chapter19_Data : MonoBehaviour {

	/// <summary>
	/// Null until the first GetData call. SetData overwrites it with a new list on every run.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	public Chapter19_Data(){
	}
	
	/// <summary>
	/// The first call builds 24 entries. Later calls return the same list without running SetData
	/// again.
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
		// The fourth argument is passed as plain text such as "Bone 8". Several entries below use
		// the same pattern with other texts.
		c1ed.SetSinglePersonData ("c19-01","MoWangSpeak01","cp06_03","Bone 8");

		//C2
		ChapterEventData c2ed = new ChapterEventData ();
		c2ed.SetSinglePersonData ("c19-02","WkSpeak01","cp06_03","Bone");

		//C3
		ChapterEventData c3ed = new ChapterEventData ();
		c3ed.SetSinglePersonData ("c19-03","WkSpeak02","cp06_03","Bone");

		//C4
		ChapterEventData c4ed = new ChapterEventData ();
		c4ed.SetSinglePersonData ("c19-04","MoWangSpeak02","cp06_03","Bone 10");

		//C5
		ChapterEventData c5ed = new ChapterEventData ();
		c5ed.SetSinglePersonData ("c19-05","MoWangSpeak03","MoWang","Bone 24");

		//C6
		ChapterEventData c6ed = new ChapterEventData ();
		c6ed.SetSinglePersonData ("c19-06","WkSpeak03","Monkey","wk9_2");

		//C7
		ChapterEventData c7ed = new ChapterEventData ();
		c7ed.SetSinglePersonData ("c19-07","WkSpeak04","Monkey","Bone 28");

		//C8
		ChapterEventData c8ed = new ChapterEventData ();
		c8ed.SetSinglePersonData ("c19-08","BaiLongSpeak01","XiaoBai","Bone 7");

		//C9
		ChapterEventData c9ed = new ChapterEventData ();
		c9ed.SetSinglePersonData ("c19-09","BaJieSpeak01","BaJie","Bone 48");

		//C10
		ChapterEventData c10ed = new ChapterEventData ();
		ClickWordData cwd = new ClickWordData ("zuo_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		// Every click word in this chapter passes the same finger name, "ZiFinger", and the same
		// "0,0,2,2". Only the word name and the last argument differ.
		c10ed.SetClickWordData ("NULL,c19-10",cwd,"zuoZi");

		//C11
		ChapterEventData c11ed = new ChapterEventData ();
		c11ed.SetSinglePersonData ("c19-11","BaJieSpeak02","BaJie","Bone 48");

		//C12
		ChapterEventData c12ed = new ChapterEventData ();
		cwd = new ClickWordData ("you_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		c12ed.SetClickWordData ("NULL,c19-12",cwd,"youZi");

		//C13
		ChapterEventData c13ed = new ChapterEventData ();
		c13ed.SetSinglePersonData ("c19-13","YellowSpeak01","YellowSpeak01","Bone 33");

		//C14
		ChapterEventData c14ed = new ChapterEventData ();
		c14ed.SetSinglePersonData ("c19-14","BaJieSpeak03","BaJie","Bone 55");

		//C15
		ChapterEventData c15ed = new ChapterEventData ();
		c15ed.SetSinglePersonData ("c19-15","WkSpeak05","Monkey","Bone 49");

		//C17
		ChapterEventData c17ed = new ChapterEventData ();
		c17ed.SetSinglePersonData ("c19-17","BaiLongSpeak02","XiaoBai","Bone 50");

		//C18
		ChapterEventData c18ed = new ChapterEventData ();
		c18ed.SetSinglePersonData ("c19-18","BaJieSpeak04","XiaoBai","Bone 56");

		//C19
		ChapterEventData c19ed = new ChapterEventData ();
		c19ed.SetSinglePersonData ("c19-19","BaiLongSpeak03","XiaoBai","Bone 53");

		//C20
		ChapterEventData c20ed = new ChapterEventData ();
		// C20 to C23 are four click-word entries in a row. Each gets its own new ClickWordData, so
		// reassigning cwd leaves earlier entries as they were.
		cwd = new ClickWordData ("dong_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		c20ed.SetClickWordData ("NULL,c19-20",cwd,"dongZi");

		//C21
		ChapterEventData c21ed = new ChapterEventData ();
		cwd = new ClickWordData ("nan_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		c21ed.SetClickWordData ("NULL,c19-21",cwd,"nanZi");

		//C22
		ChapterEventData c22ed = new ChapterEventData ();
		cwd = new ClickWordData ("xi_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		c22ed.SetClickWordData ("NULL,c19-22",cwd,"xiZi");

		//C23
		ChapterEventData c23ed = new ChapterEventData ();
		cwd = new ClickWordData ("bei_19_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
		c23ed.SetClickWordData ("NULL,c19-23",cwd,"beiZi");

		//C24
		ChapterEventData c24ed = new ChapterEventData ();
		c24ed.SetSinglePersonData ("c19-24","BaiJieSpeak05","BaJie","Bone 56");

		//C25
		ChapterEventData c25ed = new ChapterEventData ();
		c25ed.SetSinglePersonData ("c19-25","BaiLongSpeak04","XiaoBai","Bone 64");

		#region 全部加入列表
		// With 24 Add calls, the entry built from c19-17 sits at index 15, right after c19-15.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add (c1ed);
		EventDataList.Add (c2ed);
		EventDataList.Add (c3ed);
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
		EventDataList.Add (c17ed);
		EventDataList.Add (c18ed);
		EventDataList.Add (c19ed);
		EventDataList.Add (c20ed);
		EventDataList.Add (c21ed);
		EventDataList.Add (c22ed);
		EventDataList.Add (c23ed);
		EventDataList.Add (c24ed);
		EventDataList.Add (c25ed);
		#endregion
	}
}
