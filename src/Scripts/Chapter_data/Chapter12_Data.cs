/*
 * Supplies chapter 12's event sequence through a lazily built static list. GetData runs SetData
 * the first time, when the field is null, and returns that same list object on every later call.
 * SetData creates each ChapterEventData and configures it as an aside, a single-speaker line or a
 * clickable word with its own ClickWordData. It then appends all of them in one fixed order.
 * Callers see the Add order, and here that order does not always follow the numeric part of the id
 * strings.
 */
using System.Collections.Generic;

public class Chapter12_Data
{
    /// <summary>
    /// The only reference to the built list. Null means the list has not been built yet.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the live cached list, so caller edits persist across calls. If SetData is later
    /// called directly, it swaps in a new list, and this method returns that new list from then on.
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
    /// Calling this again drops the reference to the previous list and rebuilds every event from
    /// scratch with new objects. Lists already handed out keep the old objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData chapterEventData = new ChapterEventData();
        // The chapter opens with a single-speaker entry rather than an aside, unlike the other
        // four chapters in this folder.
        chapterEventData.SetSinglePersonData("c12-01", "WkSpeak01", "Monkey", "wk04");

        ChapterEventData chapterEventData2 = new ChapterEventData();
        // Every click-word entry in this file passes the literal "NULL" as the first of its two
        // comma-separated ids. Each also passes string.Empty as the second ClickWordData argument
        // and "-1,-1,2,2" as the fourth.
        ClickWordData clickWordData = new ClickWordData("kan_12_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData2.SetClickWordData("NULL,c12-02", clickWordData, "ShowKanZi");

        ChapterEventData chapterEventData3 = new ChapterEventData();
        chapterEventData3.SetSinglePersonData("c12-03", "WkSpeak02", "Monkey", "wk01");

        ChapterEventData chapterEventData4 = new ChapterEventData();
        chapterEventData4.SetSinglePersonData("c12-04", "WkSpeak03", "Monkey", "wk01");

        ChapterEventData chapterEventData5 = new ChapterEventData();
        clickWordData = new ClickWordData("zu_12_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData5.SetClickWordData("NULL,c12-05", clickWordData, "ShowZuZi");

        ChapterEventData chapterEventData6 = new ChapterEventData();
        chapterEventData6.SetAsideData("c12-06", "Aside01");

        ChapterEventData chapterEventData7 = new ChapterEventData();
        chapterEventData7.SetSinglePersonData("c12-07", "WkSpeak04", "Monkey", "wk01");

        ChapterEventData chapterEventData8 = new ChapterEventData();
        chapterEventData8.SetAsideData("c12-08", "Aside02");

        ChapterEventData chapterEventData9 = new ChapterEventData();
        chapterEventData9.SetSinglePersonData("c12-09", "HXJSpeak01", "Monkey", "hxj01");

        ChapterEventData chapterEventData10 = new ChapterEventData();
        chapterEventData10.SetSinglePersonData("c12-10", "WkSpeak05", "Monkey", "wk01");

        ChapterEventData chapterEventData11 = new ChapterEventData();
        chapterEventData11.SetSinglePersonData("c12-11", "HXJSpeak02", "Monkey", "hxj02");

        ChapterEventData chapterEventData12 = new ChapterEventData();
        clickWordData = new ClickWordData("lin_12_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData12.SetClickWordData("NULL,c12-12", clickWordData, "ShowLingZi");

        ChapterEventData chapterEventData13 = new ChapterEventData();
        chapterEventData13.SetSinglePersonData("c12-13", "HXJSpeak03", "Monkey", "hxj01");

        ChapterEventData chapterEventData14 = new ChapterEventData();
        chapterEventData14.SetSinglePersonData("c12-14", "WkSpeak06", "Monkey", "wk05");

        ChapterEventData chapterEventData15 = new ChapterEventData();
        chapterEventData15.SetSinglePersonData("c12-15", "HXJSpeak04", "Monkey", "hxj03");

        ChapterEventData chapterEventData16 = new ChapterEventData();
        chapterEventData16.SetSinglePersonData("c12-16", "WkSpeak07", "Monkey", "wk01");

        ChapterEventData chapterEventData17 = new ChapterEventData();
        // This is the only click word in the file whose third ClickWordData argument is
        // "ShiZiFinger" rather than "ZiFinger".
        clickWordData = new ClickWordData("shi_12_Zi", string.Empty, "ShiZiFinger", "-1,-1,2,2");
        chapterEventData17.SetClickWordData("NULL,c12-17", clickWordData, "ShowShiZi");

        ChapterEventData chapterEventData18 = new ChapterEventData();
        // This entry is unusual in three ways. It is the only one here with two comma-separated
        // ids in the first argument. It is the only one that passes null as the fourth argument.
        // It is also the only single-person entry whose third argument is not "Monkey".
        chapterEventData18.SetSinglePersonData("c12-18,c12-19", "HXJSpeak05", "HeiXiong", null);

        ChapterEventData chapterEventData19 = new ChapterEventData();
        chapterEventData19.SetSinglePersonData("c12-20", "MonsterSpeak01", "Monkey", "xiaoyao01");

        ChapterEventData chapterEventData20 = new ChapterEventData();
        clickWordData = new ClickWordData("guan_12_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        // This entry carries id c12-23, yet it is appended before the c12-21 and c12-22 entries,
        // because list position comes from the Add sequence below. The c12-24 entry follows after
        // all of them.
        chapterEventData20.SetClickWordData("NULL,c12-23", clickWordData, "ShowGuanZi");

        ChapterEventData chapterEventData21 = new ChapterEventData();
        chapterEventData21.SetSinglePersonData("c12-21", "WkSpeak08", "Monkey", "wk02");

        ChapterEventData chapterEventData22 = new ChapterEventData();
        clickWordData = new ClickWordData("kai_12_Zi", string.Empty, "ZiFinger", "-1,-1,2,2");
        chapterEventData22.SetClickWordData("NULL,c12-22", clickWordData, "ShowKaiZi");

        ChapterEventData chapterEventData23 = new ChapterEventData();
        chapterEventData23.SetSinglePersonData("c12-24", "HXJSpeak07", "Monkey", "hxj04");

        ChapterEventData chapterEventData24 = new ChapterEventData();
        chapterEventData24.SetSinglePersonData("c12-25", "HXJSpeak08", "Monkey", "hxj04");

        ChapterEventData chapterEventData25 = new ChapterEventData();
        chapterEventData25.SetAsideData("c12-26", "Aside03");


        // The 25 Adds below each append a distinct object. For example, index 4 holds
        // chapterEventData5, the ZuZi click word, and index 19 holds the c12-23 GuanZi entry.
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
        // The c12-26 aside is the last element; a reader walking the list in order reaches it
        // last.
        EventDataList.Add(chapterEventData25);
    }
}
