/*
 * Builds and caches the event list for chapter 4. GetData triggers SetData once, while the static
 * field is null, and then returns the shared list. This chapter mixes click-word, aside and
 * single-person events. Each click-word event has its own finger name, a varying four-number text
 * and a pair of real keys.
 */
using System.Collections.Generic;

public class Chapter4_Data
{
	/// <summary>
	/// Stays null until SetData runs.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

	public Chapter4_Data()
	{
	}

	/// <summary>
	/// The first call builds the list. Later calls return that same instance.
	/// </summary>
	public static List<ChapterEventData> GetData()
	{
		if (EventDataList == null)
		{
			SetData();
		}
		return EventDataList;
	}

	/// <summary>
	/// The field is assigned only after construction, so a failure partway through leaves it as it
	/// was.
	/// </summary>
	public static void SetData()
	{
		ChapterEventData chapterEventData = new ChapterEventData();
		// The ClickWordData arguments differ from those in later chapters. The second argument is
		// empty, each word gets its own finger name, and the four-number text varies, for example
		// 0,1.2,2,2 here and 1.6,0.6,2,2 or -1,0,2,2 below.
		ClickWordData clickWordData = new ClickWordData("tiankong_04", string.Empty, "tianZiFinger", "0,1.2,2,2");
		// Both slots of the key pair hold real keys. The second keys do not always follow the
		// first in order (c04-09 pairs with c04-22, c04-10 with c04-21), so keep each pair as
		// written.
		chapterEventData.SetClickWordData("c04-01,c04-17", clickWordData, "tianZi");
		ChapterEventData chapterEventData2 = new ChapterEventData();
		chapterEventData2.SetAsideData("c04-02", "Aside01");
		ChapterEventData chapterEventData3 = new ChapterEventData();
		clickWordData = new ClickWordData("yu_04_Zi", string.Empty, "yuZiFinger", "0,0,2,2");
		chapterEventData3.SetClickWordData("c04-03,c04-18", clickWordData, "yuZi");
		ChapterEventData chapterEventData4 = new ChapterEventData();
		// This is the only single-person event here with a non-empty third argument, yuDi.
		chapterEventData4.SetSinglePersonData("c04-04", "yuDiSpeak", "yuDi", "YuHangDaDi");
		ChapterEventData chapterEventData5 = new ChapterEventData();
		clickWordData = new ClickWordData("ma_04_Zi", string.Empty, "HorseFinger", "1.6,0.6,2,2");
		chapterEventData5.SetClickWordData("c04-05,c04-19", clickWordData, "maZi");
		ChapterEventData chapterEventData6 = new ChapterEventData();
		chapterEventData6.SetSinglePersonData("c04-06", "5_1", string.Empty, "horse2");
		ChapterEventData chapterEventData7 = new ChapterEventData();
		chapterEventData7.SetSinglePersonData("c04-07", "5_2", string.Empty, "wk3");
		ChapterEventData chapterEventData8 = new ChapterEventData();
		clickWordData = new ClickWordData("tian_04_Zi", string.Empty, "tianZiFinger", "-1,0,2,2");
		chapterEventData8.SetClickWordData("c04-08,c04-20", clickWordData, "tian1Zi");
		ChapterEventData chapterEventData9 = new ChapterEventData();
		clickWordData = new ClickWordData("sheng_04_Zi", string.Empty, "shengZiFinger", "-1,0,2,2");
		chapterEventData9.SetClickWordData("c04-09,c04-22", clickWordData, "shengZi");
		ChapterEventData chapterEventData10 = new ChapterEventData();
		clickWordData = new ClickWordData("guo_04_Zi", string.Empty, "guoZiFinger", "-1,0,2,2");
		chapterEventData10.SetClickWordData("c04-10,c04-21", clickWordData, "guoZi");
		ChapterEventData chapterEventData11 = new ChapterEventData();
		// This aside takes a named identifier, not a number.
		chapterEventData11.SetAsideData("c04-11", "HenKuaiAside");
		ChapterEventData chapterEventData12 = new ChapterEventData();
		chapterEventData12.SetSinglePersonData("c04-12", "10_1", string.Empty, "WuKongQiMa");
		ChapterEventData chapterEventData13 = new ChapterEventData();
		chapterEventData13.SetSinglePersonData("c04-13", "10_2", string.Empty, "WuKongQiMa");
		ChapterEventData chapterEventData14 = new ChapterEventData();
		chapterEventData14.SetSinglePersonData("c04-14", "10_3", string.Empty, "WuKongQiMa");
		ChapterEventData chapterEventData15 = new ChapterEventData();
		chapterEventData15.SetAsideData("c04-15", "Aside3");
		// The list is created after all events are built. The order of the Add calls is the order
		// callers receive.
		EventDataList = new List<ChapterEventData>();
		EventDataList.Add(chapterEventData);
		EventDataList.Add(chapterEventData2);
		EventDataList.Add(chapterEventData3);
		EventDataList.Add(chapterEventData4);
		EventDataList.Add(chapterEventData5);
		EventDataList.Add(chapterEventData6);
		EventDataList.Add(chapterEventData7);
		EventDataList.Add(chapterEventData8);
		EventDataList.Add(chapterEventData9);
		EventDataList.Add(chapterEventData10);
		EventDataList.Add(chapterEventData11);
		EventDataList.Add(chapterEventData12);
		EventDataList.Add(chapterEventData13);
		EventDataList.Add(chapterEventData14);
		// This is the last entry. The list holds 15 events, and each is added once.
		EventDataList.Add(chapterEventData15);
	}
}
