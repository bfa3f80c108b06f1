/*
 * Keeps this chapter's event sequence in a lazily filled static list. GetData builds it through
 * SetData the first time the field is null and returns that same list on every call. SetData
 * creates single-speaker entries and click-word entries, each click-word entry paired with a
 * ClickWordData, then adds them in the order callers iterate. Keys run from c80-01 to c80-18, and
 * each name argument repeats its key's suffix.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线80 数据
/// </summary>
public class Chapter80_Data
{
    /// <summary>
    /// Null until SetData first runs; after that it is shared by all callers.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // The null test is the only guard, so SetData runs once unless something calls it
        // directly.
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// 预设 聊天数据
    /// </summary>
    public static void SetData()
    {
        ChapterEventData first = new ChapterEventData();
        first.SetSinglePersonData("c80-01", "01", string.Empty, "Bone 27");

        ChapterEventData hai = new ChapterEventData();
        // Uses the same ClickWordData values as every other click-word entry here; only the first
        // name changes (hai_80_Zi, xu_80_Zi and so on).
        ClickWordData haiCWD = new ClickWordData("hai_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        hai.SetClickWordData("NULL,c80-02", haiCWD, "02");

        ChapterEventData fn1 = new ChapterEventData();
        fn1.SetSinglePersonData("c80-03", "03", string.Empty, "Bone 12");
        // The variable named second holds key c80-04, not c80-02; its position comes from the Add
        // calls, where it follows fn1.
        ChapterEventData second = new ChapterEventData();
        second.SetSinglePersonData("c80-04", "04", string.Empty, "Bone 12");

        ChapterEventData xu = new ChapterEventData();
        ClickWordData xuCWD = new ClickWordData("xu_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        xu.SetClickWordData("NULL,c80-05", xuCWD, "05");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c80-06", "06", string.Empty, "Bone 17");
        ChapterEventData ft2 = new ChapterEventData();
        ft2.SetSinglePersonData("c80-07", "07", string.Empty, "Bone 26");
        ChapterEventData fn2 = new ChapterEventData();
        fn2.SetSinglePersonData("c80-08", "08", string.Empty, "Bone 27");

        ChapterEventData gu = new ChapterEventData();
        ClickWordData guCWD = new ClickWordData("gu_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        gu.SetClickWordData("NULL,c80-09", guCWD, "09");

        // gu and niang are adjacent click-word entries (c80-09, c80-10) with no dialogue between
        // them.
        ChapterEventData niang = new ChapterEventData();
        ClickWordData niangCWD = new ClickWordData("niang_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        niang.SetClickWordData("NULL,c80-10", niangCWD, "10");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c80-11", "11", string.Empty, "Bone 28");
        ChapterEventData fn3 = new ChapterEventData();
        fn3.SetSinglePersonData("c80-12", "12", string.Empty, "Bone 21");
        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c80-13", "13", string.Empty, "Bone 6");

        ChapterEventData wa = new ChapterEventData();
        ClickWordData waCWD = new ClickWordData("wa_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        wa.SetClickWordData("NULL,c80-14", waCWD, "14");

        ChapterEventData ft5 = new ChapterEventData();
        ft5.SetSinglePersonData("c80-15", "15", string.Empty, "Bone 8");

        ChapterEventData gai = new ChapterEventData();
        ClickWordData gaiCWD = new ClickWordData("gai_80_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        gai.SetClickWordData("NULL,c80-16", gaiCWD, "16");

        ChapterEventData lanzi = new ChapterEventData();
        // lanzi passes "Bone 41", a label no other entry in this chapter uses.
        lanzi.SetSinglePersonData("c80-17", "17", string.Empty, "Bone 41");

        ChapterEventData ft6 = new ChapterEventData();
        ft6.SetSinglePersonData("c80-18", "18", string.Empty, "Bone 8");

        // Built fresh on every SetData call and filled in the order below.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(hai);
        EventDataList.Add(fn1);
        EventDataList.Add(second);
        EventDataList.Add(xu);
        EventDataList.Add(ft1);
        EventDataList.Add(ft2);
        EventDataList.Add(fn2);
        EventDataList.Add(gu);
        EventDataList.Add(niang);
        EventDataList.Add(ft3);
        EventDataList.Add(fn3);
        EventDataList.Add(ft4);
        EventDataList.Add(wa);
        EventDataList.Add(ft5);
        EventDataList.Add(gai);
        EventDataList.Add(lanzi);
        EventDataList.Add(lanzi);
        // ft6 closes the list with key c80-18, the highest key in this chapter.
        EventDataList.Add(ft6);
    }
}
