/*
 * Produces chapter 14's event list on first request and reuses it afterward. GetData tests the
 * static field and calls SetData only while the field is null. SetData configures each
 * ChapterEventData as an aside, a speaker line or a click word and appends them in one fixed
 * order. That order matches the id numbers, but the ids skip c14-11 and c14-12. Because list
 * position comes only from the Add calls, the gap leaves no empty slot: c14-13 sits at index 10,
 * right after c14-10.
 */
using System.Collections.Generic;

public class Chapter14_Data
{
    /// <summary>
    /// Static cache that holds the built list; null until the first GetData or SetData call.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the shared list by reference, so a caller's edits affect everyone who calls later.
    /// It never rebuilds once the field is non-null.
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
    /// Calling this a second time rebuilds every event and replaces the cached list. Objects in a
    /// previously returned list are unaffected.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData chapterEventData = new ChapterEventData();
        chapterEventData.SetAsideData("c14-01", "PangBai");

        ChapterEventData chapterEventData2 = new ChapterEventData();
        // All six click words in this file have the same shape: a "NULL" first id, string.Empty as
        // the second argument, "ZiFinger" as the third and "2,2,2,2" as the fourth. Only the word
        // name, the second id and the third SetClickWordData argument change between them.
        ClickWordData clickWordData = new ClickWordData("zhao_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData2.SetClickWordData("NULL,c14-02", clickWordData, "zhaoZi");
        
        ChapterEventData chapterEventData3 = new ChapterEventData();
        chapterEventData3.SetAsideData("c14-03", "PangBai2");

        ChapterEventData chapterEventData4 = new ChapterEventData();
        clickWordData = new ClickWordData("cong_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData4.SetClickWordData("NULL,c14-04", clickWordData, "congZi");

        ChapterEventData chapterEventData5 = new ChapterEventData();
        // The single-speaker entries in this file use several third-argument values ("Monkey",
        // "XiaoYao", "HeiFengDaWang", "TangSeng", "XiaoBai"), and each is passed verbatim.
        chapterEventData5.SetSinglePersonData("c14-05", "WuKongSpeak", "Monkey", "wk02");

        ChapterEventData chapterEventData6 = new ChapterEventData();
        chapterEventData6.SetSinglePersonData("c14-06", "XiaoYaoSpeak", "XiaoYao", "xy2");

        ChapterEventData chapterEventData7 = new ChapterEventData();
        chapterEventData7.SetAsideData("c14-07", "PangBai3");

        ChapterEventData chapterEventData8 = new ChapterEventData();
        clickWordData = new ClickWordData("zao_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData8.SetClickWordData("NULL,c14-08", clickWordData, "zaoZi");

        ChapterEventData chapterEventData9 = new ChapterEventData();
        clickWordData = new ClickWordData("ye_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData9.SetClickWordData("NULL,c14-09", clickWordData, "yeZi");

        ChapterEventData chapterEventData10 = new ChapterEventData();
        chapterEventData10.SetSinglePersonData("c14-10", "WuKongSpeak1", "Monkey", "yinzi");

        ChapterEventData chapterEventData11 = new ChapterEventData();
        // Id numbering jumps from c14-10 to c14-13 at this entry; no entry in the file uses c14-11
        // or c14-12.
        chapterEventData11.SetSinglePersonData("c14-13", "TSSpeak01", "Monkey", "ts01");

        ChapterEventData chapterEventData12 = new ChapterEventData();
        // The fourth argument "hxj03" is passed both here, with "HeiFengDaWang" as the third
        // argument, and at c14-16 with "Monkey", so one fourth value appears with two different
        // third values.
        chapterEventData12.SetSinglePersonData("c14-14", "HeiFengDaWangSpeak", "HeiFengDaWang", "hxj03");

        ChapterEventData chapterEventData13 = new ChapterEventData();
        chapterEventData13.SetSinglePersonData("c14-15", "TSSpeak02", "Monkey", "ts02");

        ChapterEventData chapterEventData14 = new ChapterEventData();
        chapterEventData14.SetSinglePersonData("c14-16", "HXJSpeak01", "Monkey", "hxj03");

        ChapterEventData chapterEventData15 = new ChapterEventData();
        chapterEventData15.SetSinglePersonData("c14-17", "WkSpeak02", "Monkey", "wk06");

        ChapterEventData chapterEventData16 = new ChapterEventData();
        clickWordData = new ClickWordData("zhi_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData16.SetClickWordData("NULL,c14-18", clickWordData, "zhiZi");

        ChapterEventData chapterEventData17 = new ChapterEventData();
        chapterEventData17.SetSinglePersonData("c14-19", "HXJSpeak02", "HeiFengDaWang", "hxj05");

        ChapterEventData chapterEventData18 = new ChapterEventData();
        chapterEventData18.SetSinglePersonData("c14-20", "TSSpeak03", "TangSeng", "ts02");

        ChapterEventData chapterEventData19 = new ChapterEventData();
        chapterEventData19.SetSinglePersonData("c14-21", "HXJSpeak03", "HeiFengDaWang", "hxj08");

        ChapterEventData chapterEventData20 = new ChapterEventData();
        chapterEventData20.SetSinglePersonData("c14-22", "WkSpeak03", "Monkey", "wk08");

        ChapterEventData chapterEventData21 = new ChapterEventData();
        // This aside, c14-23, comes between the c14-22 speaker line and the xin click word, and
        // the Add order below keeps that sequence.
        chapterEventData21.SetAsideData("c14-23", "PangBai4");

        ChapterEventData chapterEventData22 = new ChapterEventData();
        clickWordData = new ClickWordData("xin_14_Zi", string.Empty, "ZiFinger", "2,2,2,2");
        chapterEventData22.SetClickWordData("NULL,c14-24", clickWordData, "xinZi");

        ChapterEventData chapterEventData23 = new ChapterEventData();
        chapterEventData23.SetSinglePersonData("c14-25", "TSSpeak04", "TangSeng", "ts03");

        ChapterEventData chapterEventData24 = new ChapterEventData();
        chapterEventData24.SetSinglePersonData("c14-26", "BaiLongSpeak01", "XiaoBai", "ln03");

        ChapterEventData chapterEventData25 = new ChapterEventData();
        chapterEventData25.SetSinglePersonData("c14-27", "WkSpeak04", "Monkey", "wk10");

        ChapterEventData chapterEventData26 = new ChapterEventData();
        chapterEventData26.SetSinglePersonData("c14-28", "TSSpeak05", "TangSeng", "ts06");

        ChapterEventData chapterEventData27 = new ChapterEventData();
        chapterEventData27.SetSinglePersonData("c14-29", "TSSpeak06", "TangSeng", "ts08");

        // Twenty-seven distinct objects are appended below in id order. Index 0 is the c14-01
        // aside, and index 26 is the final c14-29 line.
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
        EventDataList.Add(chapterEventData15);
        EventDataList.Add(chapterEventData16);
        EventDataList.Add(chapterEventData17);
        EventDataList.Add(chapterEventData18);
        EventDataList.Add(chapterEventData19);
        EventDataList.Add(chapterEventData20);
        EventDataList.Add(chapterEventData21);
        EventDataList.Add(chapterEventData22);
        EventDataList.Add(chapterEventData23);
        EventDataList.Add(chapterEventData24);
        EventDataList.Add(chapterEventData25);
        EventDataList.Add(chapterEventData26);
        EventDataList.Add(chapterEventData27);
    }
}
