/*
 * Lazily assembles chapter 15's ordered event list and serves it from a static cache. The first
 * GetData call finds the field null and invokes SetData; later calls return the same object.
 * SetData builds 31 events: asides, single-speaker lines and clickable words, each click word with
 * its own ClickWordData. It then appends them so that list order matches the id numbers, c15-01 to
 * c15-31. This chapter's click words differ from those in the other chapters shown because they
 * pass a non-empty second ClickWordData argument.
 */
using System.Collections.Generic;

public class Chapter15_Data
{
    /// <summary>
    /// Holds the list once built; null means not yet built, which is the only condition that
    /// triggers SetData.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the cached reference itself, so a caller's changes to the list persist and are
    /// visible to every later caller.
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
    /// Each call creates all 31 events and a new list anew and overwrites the field, leaving any
    /// earlier list with its own, separate objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData chapterEventData = new ChapterEventData();
        chapterEventData.SetAsideData("c15-01", "Aside01");

        ChapterEventData chapterEventData2 = new ChapterEventData();
        // Every single-person entry in this file passes "Monkey" as the third argument; the key
        // and the fourth argument are what vary.
        chapterEventData2.SetSinglePersonData("c15-02", "Talk01", "Monkey", "WeiBing");

        ChapterEventData chapterEventData3 = new ChapterEventData();
        chapterEventData3.SetAsideData("c15-03", "Aside02");

        ChapterEventData chapterEventData4 = new ChapterEventData();
        // All six click words in this file pass "Word_Hui_Image_2" as the second ClickWordData
        // argument, where chapters 11 to 14 pass string.Empty. This first one also uses
        // "2.8,2,2,2" as its fourth argument; the other five all use "-1,-1,2,2".
        ClickWordData clickWordData = new ClickWordData("zhuang_15_Zi", "Word_Hui_Image_2", "ZiFinger", "2.8,2,2,2");
        chapterEventData4.SetClickWordData("NULL,c15-04", clickWordData, "zhuangZi");

        ChapterEventData chapterEventData5 = new ChapterEventData();
        chapterEventData5.SetSinglePersonData("c15-05", "BLSpeak01", "Monkey", "TangSeng");

        ChapterEventData chapterEventData6 = new ChapterEventData();
        chapterEventData6.SetSinglePersonData("c15-06", "TSSpeak01", "Monkey", "TangSeng");

        ChapterEventData chapterEventData7 = new ChapterEventData();
        chapterEventData7.SetSinglePersonData("c15-07", "WKSpeak01", "Monkey", "wk02");

        ChapterEventData chapterEventData8 = new ChapterEventData();
        // Like every click word here, this one takes a "NULL" first id paired with its own c15 id,
        // and "ZiFinger" as the third argument.
        clickWordData = new ClickWordData("gao_15_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        chapterEventData8.SetClickWordData("NULL,c15-08", clickWordData, "gaoZi");

        ChapterEventData chapterEventData9 = new ChapterEventData();
        chapterEventData9.SetSinglePersonData("c15-09", "TSSpeak02", "Monkey", "TangSeng");

        ChapterEventData chapterEventData10 = new ChapterEventData();
        clickWordData = new ClickWordData("lao_15_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        chapterEventData10.SetClickWordData("NULL,c15-10", clickWordData, "laoZi");

        ChapterEventData chapterEventData11 = new ChapterEventData();
        chapterEventData11.SetSinglePersonData("c15-11", "TSSpeak03", "Monkey", "TangSeng");

        ChapterEventData chapterEventData12 = new ChapterEventData();
        chapterEventData12.SetSinglePersonData("c15-12", "LRSpeak01", "Monkey", "Laotou");

        ChapterEventData chapterEventData13 = new ChapterEventData();
        // The fourth arguments for the LRSpeak lines vary in case and spelling ("Laotou",
        // "laotou1", "laotou2", "laotou3") and are passed exactly as written.
        chapterEventData13.SetSinglePersonData("c15-13", "LRSpeak02", "Monkey", "laotou2");

        ChapterEventData chapterEventData14 = new ChapterEventData();
        chapterEventData14.SetSinglePersonData("c15-14", "TSSpeak04", "Monkey", "TangSeng");

        ChapterEventData chapterEventData15 = new ChapterEventData();
        chapterEventData15.SetSinglePersonData("c15-15", "LRSpeak03", "Monkey", "laotou3");

        ChapterEventData chapterEventData16 = new ChapterEventData();
        chapterEventData16.SetSinglePersonData("c15-16", "TSSpeak05", "Monkey", "TangSeng");

        ChapterEventData chapterEventData17 = new ChapterEventData();
        chapterEventData17.SetSinglePersonData("c15-17", "LRSpeak04", "Monkey", "laotou3");

        ChapterEventData chapterEventData18 = new ChapterEventData();
        chapterEventData18.SetSinglePersonData("c15-18", "LRSpeak05", "Monkey", "laotou1");

        ChapterEventData chapterEventData19 = new ChapterEventData();
        clickWordData = new ClickWordData("lan_15_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        chapterEventData19.SetClickWordData("NULL,c15-19", clickWordData, "lanZi");
        
        ChapterEventData chapterEventData20 = new ChapterEventData();
        // The two asides c15-20 and c15-21 are separate objects and take two consecutive list
        // positions, indices 19 and 20.
        chapterEventData20.SetAsideData("c15-20", "Aside03");

        ChapterEventData chapterEventData21 = new ChapterEventData();
        chapterEventData21.SetAsideData("c15-21", "Aside04");

        ChapterEventData chapterEventData22 = new ChapterEventData();
        clickWordData = new ClickWordData("zhua_15_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        chapterEventData22.SetClickWordData("NULL,c15-22", clickWordData, "zhuaZi");

        ChapterEventData chapterEventData23 = new ChapterEventData();
        chapterEventData23.SetSinglePersonData("c15-23", "LRSpeak06", "Monkey", "laotou3");

        ChapterEventData chapterEventData24 = new ChapterEventData();
        chapterEventData24.SetSinglePersonData("c15-24", "WKSpeak02", "Monkey", "wk02");

        ChapterEventData chapterEventData25 = new ChapterEventData();
        chapterEventData25.SetSinglePersonData("c15-25", "LRSpeak07", "Monkey", "laotou3");

        ChapterEventData chapterEventData26 = new ChapterEventData();
        chapterEventData26.SetSinglePersonData("c15-26", "WKSpeak03", "Monkey", "wk04");

        ChapterEventData chapterEventData27 = new ChapterEventData();
        clickWordData = new ClickWordData("gong_15_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        chapterEventData27.SetClickWordData("NULL,c15-27", clickWordData, "gongZi");

        ChapterEventData chapterEventData28 = new ChapterEventData();
        // "TuDIGong" is passed with its mixed capitals unchanged. The next three entries, c15-29
        // to c15-31, all share the fourth argument "wk05".
        chapterEventData28.SetSinglePersonData("c15-28", "TDSpeak01", "Monkey", "TuDIGong");

        ChapterEventData chapterEventData29 = new ChapterEventData();
        chapterEventData29.SetSinglePersonData("c15-29", "WKSpeak04", "Monkey", "wk05");

        ChapterEventData chapterEventData30 = new ChapterEventData();
        chapterEventData30.SetSinglePersonData("c15-30", "TDSpeak02", "Monkey", "wk05");

        ChapterEventData chapterEventData31 = new ChapterEventData();
        chapterEventData31.SetSinglePersonData("c15-31", "WKSpeak05", "Monkey", "wk05");

        // The 31 Adds below each append a distinct object. For example, index 3 holds the zhuang
        // click word and index 30 holds the closing c15-31 line.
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
        EventDataList.Add(chapterEventData28);
        EventDataList.Add(chapterEventData29);
        EventDataList.Add(chapterEventData30);
        EventDataList.Add(chapterEventData31);
    }
}
