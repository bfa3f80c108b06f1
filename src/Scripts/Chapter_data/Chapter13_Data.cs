/*
 * Provides chapter 13's events as one list, built on demand and then reused. GetData checks the
 * static field and, only when it is null, calls SetData to fill it before returning it. SetData
 * builds each event as an aside, a single-speaker line or a clickable word. Each click word gets
 * its own ClickWordData, even though a single local variable is reassigned to create them. The
 * events are appended in the same order as their id numbers, c13-01 through c13-30, with c13-02
 * and c13-03 sharing one entry.
 */
using System.Collections.Generic;

public class Chapter13_Data
{
    /// <summary>
    /// Cached list shared by all callers. It is null until the first build, and after that it holds
    /// the most recent result of SetData.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Hands back the cached reference, not a copy. Any modification a caller makes to the list or
    /// to its event objects is seen by later callers.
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
    /// Each call allocates every event and a new list, then overwrites the cached field. Repeated
    /// calls therefore produce distinct objects, and references taken earlier are left pointing at
    /// the previous list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData chapterEventData = new ChapterEventData();
        chapterEventData.SetAsideData("c13-01", "Aside01");

        ChapterEventData chapterEventData2 = new ChapterEventData();
        ClickWordData clickWordData = new ClickWordData("ming_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        // Unlike the other five click-word entries here, whose first id is the literal "NULL",
        // this one passes two real ids, c13-02 and c13-03. All six click words in this file use a
        // short third argument such as "mingZi", not the "ShowXxxZi" form used in chapters 11 and
        // 12.
        chapterEventData2.SetClickWordData("c13-02,c13-03", clickWordData, "mingZi");

        ChapterEventData chapterEventData3 = new ChapterEventData();
        // Passes null as the fourth argument; it is the only single-person entry in this file that
        // does so.
        chapterEventData3.SetSinglePersonData("c13-04", "WkSpeak01", "Monkey", null);

        ChapterEventData chapterEventData4 = new ChapterEventData();
        // Every single-person entry in this file passes "Monkey" as the third argument, so only
        // the key and the fourth argument vary between them.
        chapterEventData4.SetSinglePersonData("c13-05", "MonsterSpeak01", "Monkey", "xiaoyao");

        ChapterEventData chapterEventData5 = new ChapterEventData();
        chapterEventData5.SetSinglePersonData("c13-06", "WkSpeak02", "Monkey", "wk03");

        ChapterEventData chapterEventData6 = new ChapterEventData();
        chapterEventData6.SetSinglePersonData("c13-07", "MonsterSpeak02", "Monkey", "xiaoyao");

        ChapterEventData chapterEventData7 = new ChapterEventData();
        // The fourth-argument values here mix letter case, for example "WK2", "WK4", "wk02" and
        // "hxj2". They are passed exactly as written, with no normalizing in this file, so "WK2"
        // and "wk02" reach the setter as different strings.
        chapterEventData7.SetSinglePersonData("c13-08", "WkSpeak03", "Monkey", "WK2");

        ChapterEventData chapterEventData8 = new ChapterEventData();
        // All six click words in this file pass string.Empty, "ZiFinger" and the same fourth
        // argument, "-1,-1,2,2", so only the word name and the ids tell them apart.
        clickWordData = new ClickWordData("duo_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData8.SetClickWordData("NULL,c13-09", clickWordData, "duoZi");

        ChapterEventData chapterEventData9 = new ChapterEventData();
        chapterEventData9.SetSinglePersonData("c13-10", "WkSpeak04", "Monkey", "WK4");

        ChapterEventData chapterEventData10 = new ChapterEventData();
        chapterEventData10.SetSinglePersonData("c13-11", "BlSpeak01", "Monkey", "LN");

        ChapterEventData chapterEventData11 = new ChapterEventData();
        chapterEventData11.SetSinglePersonData("c13-12", "WkSpeak05", "Monkey", "WK4");

        ChapterEventData chapterEventData12 = new ChapterEventData();
        chapterEventData12.SetSinglePersonData("c13-13", "BlSpeak02", "Monkey", "LN");

        ChapterEventData chapterEventData13 = new ChapterEventData();
        chapterEventData13.SetSinglePersonData("c13-14", "TsSpeak01", "Monkey", "TS");

        ChapterEventData chapterEventData14 = new ChapterEventData();
        chapterEventData14.SetSinglePersonData("c13-15", "WkSpeak06", "Monkey", "WK4");

        ChapterEventData chapterEventData15 = new ChapterEventData();
        chapterEventData15.SetSinglePersonData("c13-16", "WkSpeak07", "Monkey", "WK2");

        ChapterEventData chapterEventData16 = new ChapterEventData();
        clickWordData = new ClickWordData("shao_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData16.SetClickWordData("NULL,c13-17", clickWordData, "shaoZi");

        ChapterEventData chapterEventData17 = new ChapterEventData();
        chapterEventData17.SetSinglePersonData("c13-18", "HFSpeak01", "Monkey", "WK4");

        ChapterEventData chapterEventData18 = new ChapterEventData();
        clickWordData = new ClickWordData("song_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData18.SetClickWordData("NULL,c13-19", clickWordData, "songZi");

        ChapterEventData chapterEventData19 = new ChapterEventData();
        chapterEventData19.SetSinglePersonData("c13-20", "MonsterSpeak", "Monkey", "yg02");

        ChapterEventData chapterEventData20 = new ChapterEventData();
        chapterEventData20.SetSinglePersonData("c13-21", "WkSpeak08", "Monkey", "WK3");

        ChapterEventData chapterEventData21 = new ChapterEventData();
        chapterEventData21.SetSinglePersonData("c13-22", "WkSpeak09", "Monkey", "wk02");

        ChapterEventData chapterEventData22 = new ChapterEventData();
        clickWordData = new ClickWordData("zhe_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData22.SetClickWordData("NULL,c13-23", clickWordData, "zheZi");

        ChapterEventData chapterEventData23 = new ChapterEventData();
        chapterEventData23.SetSinglePersonData("c13-24", "WkSpeak10", "Monkey", "wk02");

        ChapterEventData chapterEventData24 = new ChapterEventData();
        clickWordData = new ClickWordData("na_13_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData24.SetClickWordData("NULL,c13-25", clickWordData, "naZi");

        ChapterEventData chapterEventData25 = new ChapterEventData();
        chapterEventData25.SetSinglePersonData("c13-26", "WkSpeak11", "Monkey", "wk05");

        ChapterEventData chapterEventData26 = new ChapterEventData();
        chapterEventData26.SetSinglePersonData("c13-27", "HXJSpeak02", "Monkey", "hxj2");

        ChapterEventData chapterEventData27 = new ChapterEventData();
        chapterEventData27.SetSinglePersonData("c13-28", "HXJSpeak03", "Monkey", "hxj2");

        ChapterEventData chapterEventData28 = new ChapterEventData();
        chapterEventData28.SetAsideData("c13-29", "Aside02");

        ChapterEventData chapterEventData29 = new ChapterEventData();
        chapterEventData29.SetSinglePersonData("c13-30", "HXJSpeak04", "Monkey", "hxj2");

        // The 29 Adds below append distinct objects in id order. For example, index 1 is the ming
        // click word that covers c13-02 and c13-03, and index 2 is the c13-04 entry.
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
        // The c13-29 aside sits second to last, just before the final c13-30 single-speaker entry.
        EventDataList.Add(chapterEventData28);
        EventDataList.Add(chapterEventData29);
    }
}
