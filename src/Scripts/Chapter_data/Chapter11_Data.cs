/*
 * Builds the ordered list of chapter 11 event records once and hands the same list out on every
 * request. GetData is the entry point: on its first call the static field is still null, so it
 * runs SetData, and later calls return the list already built. SetData creates each
 * ChapterEventData and configures it with one of three setters: an aside, a single-speaker line,
 * or a clickable word paired with a ClickWordData. It then appends the objects in a fixed
 * sequence. That Add sequence alone decides the order callers see; the id strings passed to the
 * setters play no part in it.
 */
using System.Collections.Generic;

public class Chapter11_Data
{
    /// <summary>
    /// Static cache shared by every caller of GetData. It stays null until SetData has run, and
    /// afterwards holds whichever list SetData built most recently.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the cached list itself, not a copy, so an Add, Remove or element change a caller
    /// makes is seen by every later caller. Only null triggers a build; a non-null list is returned
    /// as it stands, even if a caller has emptied it.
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
    /// Public, so it can be called directly as well as through GetData. Each call builds every
    /// event again with new objects and replaces the cached field. A caller that already holds the
    /// earlier list keeps the old instances and does not see the new ones.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData chapterEventData = new ChapterEventData();
        chapterEventData.SetAsideData("c11-01", "PangBai1");

        ChapterEventData chapterEventData2 = new ChapterEventData();
        chapterEventData2.SetSinglePersonData("c11-02", "TangSengSpeak", "TangSeng", "TangSeng");

        ChapterEventData chapterEventData3 = new ChapterEventData();
        // First click-word entry. Its first SetClickWordData argument holds two comma-separated
        // ids, and the first of them is the literal string "NULL"; every click-word entry in this
        // file uses that same layout.
        ClickWordData clickWordData = new ClickWordData("liang_11_Zi", string.Empty, "ZiFinger", "2,0,2,2");
        chapterEventData3.SetClickWordData("NULL,c11-24", clickWordData, "ShowLiangZi");

        ChapterEventData chapterEventData4 = new ChapterEventData();
        chapterEventData4.SetSinglePersonData("c11-04", "WuKongSpeak", "Monkey", "WuKong");

        ChapterEventData chapterEventData5 = new ChapterEventData();
        chapterEventData5.SetSinglePersonData("c11-05", "ShiBingSpeak", "ShiBing", "mw_l01");

        ChapterEventData chapterEventData6 = new ChapterEventData();
        chapterEventData6.SetSinglePersonData("c11-06", "TangSengSpeak1", "TangSeng", "TangSeng");

        ChapterEventData chapterEventData7 = new ChapterEventData();
        // The clickWordData variable is reused, but each assignment creates a new ClickWordData.
        // The object already handed to chapterEventData3 keeps its own values and is not touched
        // by this line.
        clickWordData = new ClickWordData("wen_11_Zi", string.Empty, "ZiFinger", "-3,1,2,2");
        chapterEventData7.SetClickWordData("NULL,c11-25", clickWordData, "ShowWenZi");

        ChapterEventData chapterEventData8 = new ChapterEventData();
        clickWordData = new ClickWordData("shu_11_Zi", string.Empty, "ZiFinger", "2.4,1.5,2,2");
        chapterEventData8.SetClickWordData("NULL,c11-26", clickWordData, "ShowShuZi");

        ChapterEventData chapterEventData9 = new ChapterEventData();
        chapterEventData9.SetSinglePersonData("c11-09", "ShiBingSpeak1", "ShiBing", "mw_l01");

        ChapterEventData chapterEventData10 = new ChapterEventData();
        chapterEventData10.SetSinglePersonData("c11-10", "TianHei", "TangSeng", "TangSeng");

        ChapterEventData chapterEventData11 = new ChapterEventData();
        // The entries c11-10 through c11-14 all pass "TangSeng" as the third argument. They differ
        // only in the key and the fourth argument, such as "wk02" here and "xbl03" on the next
        // entry.
        chapterEventData11.SetSinglePersonData("c11-11", "WkSpeak01", "TangSeng", "wk02");

        ChapterEventData chapterEventData12 = new ChapterEventData();
        chapterEventData12.SetSinglePersonData("c11-12", "BaiLongSpeak01", "TangSeng", "xbl03");

        ChapterEventData chapterEventData13 = new ChapterEventData();
        chapterEventData13.SetSinglePersonData("c11-13", "WkSpeak02", "TangSeng", "wk03");

        ChapterEventData chapterEventData14 = new ChapterEventData();
        chapterEventData14.SetSinglePersonData("c11-14", "BaiLongSpeak02", "TangSeng", "xbl03");



        ChapterEventData chapterEventData15 = new ChapterEventData();
        // The ZhuZi and BeiZi entries pass the identical fourth argument "0.6,0.23,2,2". Each
        // still gets its own ClickWordData instance, so changing one does not affect the other.
        clickWordData = new ClickWordData("zhu_11_Zi", string.Empty, "ZiFinger", "0.6,0.23,2,2");
        chapterEventData15.SetClickWordData("NULL,c11-27", clickWordData, "ShowZhuZi");

        ChapterEventData chapterEventData16 = new ChapterEventData();
        clickWordData = new ClickWordData("bei_11_Zi", string.Empty, "ZiFinger", "0.6,0.23,2,2");
        chapterEventData16.SetClickWordData("NULL,c11-28", clickWordData, "ShowBeiZi");

        ChapterEventData chapterEventData17 = new ChapterEventData();
        chapterEventData17.SetAsideData("c11-17", "DaXiongChuXian");

        ChapterEventData chapterEventData18 = new ChapterEventData();
        clickWordData = new ClickWordData("xiong_11_Zi", string.Empty, "ZiFinger", "3.6,-1.76,2,2");
        chapterEventData18.SetClickWordData("NULL,c11-29", clickWordData, "ShowXiongZi");

        ChapterEventData chapterEventData19 = new ChapterEventData();
        chapterEventData19.SetSinglePersonData("c11-19", "WkSpeak03", "Monkey", "WuKong");

        ChapterEventData chapterEventData20 = new ChapterEventData();
        chapterEventData20.SetSinglePersonData("c11-20", "XiaoBaiLongSpeak1", "XiaoBaiLong", "XiaoBaiLong");

        ChapterEventData chapterEventData21 = new ChapterEventData();
        chapterEventData21.SetSinglePersonData("c11-21", "WuKongSpeak5", "Monkey", "WuKong");

        ChapterEventData chapterEventData22 = new ChapterEventData();
        chapterEventData22.SetSinglePersonData("c11-22", "WuKongSpeak6", "Monkey", "WuKong");

        ChapterEventData chapterEventData23 = new ChapterEventData();
        chapterEventData23.SetAsideData("c11-23", "PangBai5");

        // A fresh list replaces the field here, and the Adds that follow fill it in order. Index 0
        // holds the c11-01 aside and the last index holds the c11-23 aside.
        EventDataList = new List<ChapterEventData>();

        // Each Add stores a reference to an event object, not a copy, so later changes to that
        // object through the list are visible wherever else it is referenced.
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
        EventDataList.Add(chapterEventData14);
        EventDataList.Add(chapterEventData15);
        EventDataList.Add(chapterEventData16);
        EventDataList.Add(chapterEventData17);
        EventDataList.Add(chapterEventData18);
        EventDataList.Add(chapterEventData19);
        EventDataList.Add(chapterEventData20);
        EventDataList.Add(chapterEventData21);
        EventDataList.Add(chapterEventData22);
        EventDataList.Add(chapterEventData23);
    }
}
