/*
 * Builds and caches the chapter 8 event sequence, which mixes more entry kinds than the later
 * chapters. Besides single-speaker lines, click-word steps and asides, it uses two-speaker
 * dialogues configured through TwoPersonSpeakData. GetData calls SetData only while the static
 * list is null. SetData configures the entries and then appends the chosen ones to a new list in
 * the order of the Add calls. Here the click-word steps pass two real text keys and a named label
 * instead of NULL and a number.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter8_Data
{

	/// <summary>
	/// Static cache shared by all callers. It is null until the first build.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	public Chapter8_Data ()
	{
	}

	public static List<ChapterEventData> GetData ()
	{
		// Lazy build: SetData runs once, and later calls return the same list.
		if (EventDataList == null)
			SetData ();

		return EventDataList;
	}
	
	/// <summary>
	/// Each call rebuilds the entries and replaces the cached list.
	/// </summary>
	public static void SetData ()
	{
		ChapterEventData item1 = new ChapterEventData ();
		// Unlike later chapters, the labels are names rather than numbers, and the fourth argument
		// is null rather than a "Bone N" string.
		item1.SetSinglePersonData ("c08-01", "WuKongSpeak", "Monkey", null);
		
		
		ChapterEventData item2 = new ChapterEventData ();
		TwoPersonSpeakData twoSpeakData=new TwoPersonSpeakData();
		// The order string alternates a text key and a boolean, here for keys c08-02 and c08-03.
		twoSpeakData.SetOrderList("c08-02,false ,c08-03,true");
			// Passes two identifiers and two Vector3 values: the first is 0.8 on each axis, the
			// second is 1 on each axis.
			twoSpeakData.setDirection("cp08_14","cp08_52",new Vector3(0.8f,0.8f,0.8f),new Vector3(1f,1f,1f));
		item2.SetTwoPersonData (twoSpeakData,"Dialog");
		
		
		ChapterEventData item3 = new ChapterEventData ();
		// In this chapter the second ClickWordData argument is empty, and the fourth string
		// differs from word to word.
		ClickWordData clickWord3 = new ClickWordData ("shang_08_Zi", "", "ShangZiFinger","0,2,2,2");
		// The key pair holds two text keys, c08-04 and c08-15, instead of the NULL-prefixed form
		// used in later chapters.
		item3.SetClickWordData ("c08-04,c08-15", clickWord3, "ShowShangZi");
		
		
		ChapterEventData item5 = new ChapterEventData ();
		ClickWordData clickWord5 = new ClickWordData ("xia_08_Zi", "", "XiaZiFinger","0,0,2,2");
		item5.SetClickWordData ("c08-29,c08-16", clickWord5, "ShowXiaZi");
		
		
		ChapterEventData item6 = new ChapterEventData ();
		item6.SetAsideData ("c08-05", "TangSengPaiBai2");
		
		
		ChapterEventData item8 = new ChapterEventData ();
		ClickWordData clickWord8 = new ClickWordData ("ru_08_Zi", "", "RuZiFinger","-3,1,2,2");
		item8.SetClickWordData ("c08-27,c08-18", clickWord8, "ShowRuZi");
		
		
		ChapterEventData item14 = new ChapterEventData ();
		ClickWordData clickWord14 = new ClickWordData ("chu_08_Zi", "", "ChuZiFinger","2,1,2,2");
		item14.SetClickWordData ("c08-28,c08-17", clickWord14, "ShowChuZi");
		
		
		ChapterEventData item15 = new ChapterEventData ();
		ClickWordData clickWord15 = new ClickWordData ("zhua_08_Zi", "", "ZhuaZiFinger","2,0,2,2");
		item15.SetClickWordData ("c08-06,c08-19", clickWord15, "ShowZhuaZi");
		
		ChapterEventData item18 = new ChapterEventData ();
		item18.SetAsideData ("c08-07", "TangSengPangBai4");
		
		
		ChapterEventData item19 = new ChapterEventData ();
		ClickWordData clickWord19 = new ClickWordData ("zou_08_Zi", "", "ZouZiFinger","3,-1,2,2");
		item19.SetClickWordData ("c08-08,c08-20", clickWord19, "ShowZouZi");
		
		
		ChapterEventData item20 = new ChapterEventData ();
		item20.SetAsideData ("c08-09", "TangSengPangBai6");
		
		
		
		ChapterEventData item21 = new ChapterEventData ();
		// A new object is created, so the calls below configure it and leave the order list and
		// directions set for item2 unchanged.
		twoSpeakData=new TwoPersonSpeakData();
		// Five key and boolean pairs, covering keys c08-10 through c08-14.
		twoSpeakData.SetOrderList("c08-10,false ,c08-11,true,c08-12,false ,c08-13,false,c08-14,true");
		 twoSpeakData.setDirection("cp08_26","cp08_27",new Vector3(0.8f,0.8f,0.8f),new Vector3(1f,1f,1f));
		item21.SetTwoPersonData (twoSpeakData,"WuKongSpeakToTangSeng");
		
		
		// Allocated after all entries are configured, which ends GetData's null state.
		EventDataList = new List<ChapterEventData> ();

		// List indexes follow this call order, so item2 (the first dialogue) is index 1 and item21
		// is the last entry.
		EventDataList.Add (item1);
		EventDataList.Add (item2);
		EventDataList.Add (item3);
		EventDataList.Add (item5);
		EventDataList.Add (item8);
		EventDataList.Add (item14);
		EventDataList.Add (item15);
		EventDataList.Add (item18);
		EventDataList.Add (item19);
		EventDataList.Add (item20);
		EventDataList.Add (item21);

	}
}
