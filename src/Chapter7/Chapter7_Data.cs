/*
 * Builds the ordered list of dialogue, aside and word-click events for this chapter, once per run,
 * and gives that same list to every caller. GetData checks the static field and calls SetData only
 * while it is still null, so the first read pays the construction cost. SetData creates each
 * ChapterEventData and fills it through one of three setters: single speaker, aside, or click-word
 * with a ClickWordData. It then adds the entries to a new list, and the Add order is the order
 * callers iterate.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线7 数据
/// </summary>
public class Chapter7_Data
{
    /// <summary>
    /// Shared by every caller; it stays null until SetData runs, and null is exactly what GetData
    /// tests for.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // Null is the only trigger for a build. Once the list exists, later calls skip SetData and
        // return the same object, so a change one caller makes to the list is seen by all later
        // callers.
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// 预设 聊天数据
    /// </summary>
    public static void SetData()
    {
        // Entries are only created here and do not reach EventDataList until the list is made
        // below. Calling SetData again builds new instances and replaces the field, while lists
        // handed out earlier keep their old entries.
        ChapterEventData first = new ChapterEventData();
        first.SetSinglePersonData("c07-01", "YuDiSpeak", "YuDi", "YD2");

        ChapterEventData wukongspeak = new ChapterEventData();
        // Key numbers do not follow list order: this entry, with "c07-26", is placed second, right
        // after "c07-01".
        wukongspeak.SetSinglePersonData("c07-26", "WuKong", string.Empty, "SWK2");

        ChapterEventData qizi = new ChapterEventData();                                                        // item 校子指字
        // The four-number string differs across the qi, sheng, ru and lai entries only in its
        // first value (-1, -1, 2, 3), while zizi and jinzi below pass "0,0,2,2".
        ClickWordData qiziCWD = new ClickWordData("qi_07_Zi", string.Empty, "QiZiFinger", "-1,2,2,2");
        // The first argument is a comma-joined pair: the first slot holds the literal text "NULL"
        // and the second holds the key.
        qizi.SetClickWordData("NULL,c07-14", qiziCWD, "ShowQiZi");

        ChapterEventData shengzi = new ChapterEventData();                                                     // item 胜子指字
        ClickWordData shengziCWD = new ClickWordData("sheng_07_Zi", string.Empty, "ShengZiFinger", "-1,2,2,2");
        shengzi.SetClickWordData("NULL,c07-15", shengziCWD, "ShowShengZi");

        ChapterEventData toushi = new ChapterEventData();
        // SetAsideData takes only a key and one name, with no third or fourth string like the
        // single-person setter.
        toushi.SetAsideData("c07-27", "RuLai");

        ChapterEventData ruzi = new ChapterEventData();                                                        // item 如子指字
        ClickWordData ruziCWD = new ClickWordData("ru_07_Zi", string.Empty, "RuZiFinger", "2,2,2,2");
        ruzi.SetClickWordData("NULL,c07-16", ruziCWD, "ShowRuZi");

        ChapterEventData laizi = new ChapterEventData();                                                       // item 来子指字
        ClickWordData laiziCWD = new ClickWordData("lai_07_Zi", string.Empty, "LaiZiFinger", "3,2,2,2");
        laizi.SetClickWordData("NULL,c07-17", laiziCWD, "ShowLaiZi");

        ChapterEventData t0fn1 = new ChapterEventData();
        // t0fn1 to t7fn2 take keys c07-02 to c07-05 in order, and their last argument alternates
        // between "RULAI" and "SWK5".
        t0fn1.SetSinglePersonData("c07-02", "6_1", "Monkey", "RULAI");

        ChapterEventData t0fn2 = new ChapterEventData();
        t0fn2.SetSinglePersonData("c07-03", "6_2", "Monkey", "SWK5");
        
        ChapterEventData t7fn1 = new ChapterEventData();
        t7fn1.SetSinglePersonData("c07-04", "6_3", "Monkey", "RULAI");

        ChapterEventData t7fn2 = new ChapterEventData();
        t7fn2.SetSinglePersonData("c07-05", "6_4", "Monkey", "SWK5");


        ChapterEventData wkspeak = new ChapterEventData();
        wkspeak.SetSinglePersonData("c07-06", "WuKongSpeak", "Monkey", "wk1");


        ChapterEventData zizi = new ChapterEventData();                                                        // item 自在自字
        ClickWordData ziziCWD = new ClickWordData("zi_07_Zi", string.Empty, "ZiZiFinger", "0,0,2,2");
        // Both slots of the pair carry a key here ("c07-07" and "c07-18"); jinzi is the only other
        // click-word entry whose first slot is not "NULL".
        zizi.SetClickWordData("c07-07,c07-18", ziziCWD, "ShowZiZi");


        ChapterEventData wkspeak2 = new ChapterEventData();
        wkspeak2.SetSinglePersonData("c07-08", "WuKongSpeak2", "Monkey", "wk1");


        ChapterEventData rulaispeak = new ChapterEventData();
        // Along with wukongspeak, this is one of two single-person entries in this chapter whose
        // third argument is empty.
        rulaispeak.SetSinglePersonData("c07-09", "RuLaiSpeak1", string.Empty, "RULAI TOUSHI");

        ChapterEventData wkspeak3 = new ChapterEventData();
        // Passes "Monkey1" as the third argument, where the neighbouring WuKong entries pass
        // "Monkey".
        wkspeak3.SetSinglePersonData("c07-10", "WuKongSpeak3", "Monkey1", "WK7");


        ChapterEventData jinzi = new ChapterEventData();                                                       // item 紧子指字
        ClickWordData jinziCWD = new ClickWordData("jin_07_Zi", string.Empty, "JinZiFinger", "0,0,2,2");
        jinzi.SetClickWordData("c07-11,c07-19", jinziCWD, "ShowJinZi");

        ChapterEventData pangbai2 = new ChapterEventData();
        pangbai2.SetAsideData("c07-12", "PangBai2");

        ChapterEventData pangbai3 = new ChapterEventData();
        pangbai3.SetAsideData("c07-13", "PangBai3");

        // The list is created here and filled in the order of the Add calls below. That order, not
        // the key numbers, is the sequence callers receive.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(wukongspeak);
        EventDataList.Add(qizi);
        EventDataList.Add(shengzi);
        EventDataList.Add(toushi);
        EventDataList.Add(ruzi);
        EventDataList.Add(laizi);
        EventDataList.Add(t0fn1);
        EventDataList.Add(t0fn2);
        EventDataList.Add(t7fn1);
        EventDataList.Add(t7fn2);
        EventDataList.Add(wkspeak);
        EventDataList.Add(zizi);
        EventDataList.Add(wkspeak2);
        EventDataList.Add(rulaispeak);
        EventDataList.Add(wkspeak3);
        EventDataList.Add(jinzi);
        // The two asides come last, so any entry inserted after them would follow the narration.
        EventDataList.Add(pangbai2);
        EventDataList.Add(pangbai3);
    }
}
