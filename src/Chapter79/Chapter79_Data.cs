/*
 * Supplies this chapter's ordered list of ChapterEventData, built on first request and kept in a
 * static field for reuse. GetData is the entry point: it calls SetData only while the field is
 * null and then returns the cached list. SetData sets up each step with SetSinglePersonData,
 * SetClickWordData (through a ClickWordData) or, for the final entry, SetAsideData. It then
 * appends them so that keys c79-01 to c79-23 appear in ascending order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线79 数据
/// </summary>
public class Chapter79_Data
{
    /// <summary>
    /// Holds the built list for the rest of the run unless SetData is called again.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // Every call after the first skips SetData and returns the same object, so all callers
        // share one list.
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// 预设 聊天数据
    /// </summary>
    public static void SetData()
    {
        // As with every single-person entry here, the third argument is empty and the fourth is a
        // "Bone" label; only the key, the name and that label change from line to line.
        ChapterEventData first = new ChapterEventData();
        first.SetSinglePersonData("c79-01", "01", string.Empty, "Bone 6");
        ChapterEventData second = new ChapterEventData();
        second.SetSinglePersonData("c79-02", "02", string.Empty, "Bone 23");

        ChapterEventData cg = new ChapterEventData();
        cg.SetSinglePersonData("c79-03", "03", string.Empty, "Bone 17");

        ChapterEventData fn2 = new ChapterEventData();
        fn2.SetSinglePersonData("c79-04", "04", string.Empty, "Bone 23");

        ChapterEventData di = new ChapterEventData();
        ClickWordData diCWD = new ClickWordData("di_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // "NULL" fills the first slot of the pair and key c79-05 sits in the second, while "05"
        // repeats its suffix.
        di.SetClickWordData("NULL,c79-05", diCWD, "05");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c79-06", "06", string.Empty, "Bone 6");

        ChapterEventData ft2 = new ChapterEventData();
        ft2.SetSinglePersonData("c79-07", "07", string.Empty, "Bone 16");

        ChapterEventData you = new ChapterEventData();
        ClickWordData youCWD = new ClickWordData("you_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        you.SetClickWordData("NULL,c79-08", youCWD, "08");

        ChapterEventData yong = new ChapterEventData();
        // you and yong are consecutive click-word entries (c79-08, c79-09), so two of them follow
        // each other with no dialogue between.
        ClickWordData yongCWD = new ClickWordData("yong_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        yong.SetClickWordData("NULL,c79-09", yongCWD, "09");

        // tf1, fn1 and ga1 are separate entries; their names do not set their order, the Add calls
        // do.
        ChapterEventData tf1 = new ChapterEventData();
        tf1.SetSinglePersonData("c79-10", "10", string.Empty, "Bone 31");
        ChapterEventData fn1 = new ChapterEventData();
        fn1.SetSinglePersonData("c79-11", "11", string.Empty, "Bone 12");
        ChapterEventData ga1 = new ChapterEventData();
        ga1.SetSinglePersonData("c79-12", "12", string.Empty, "Bone 14");

        ChapterEventData suo = new ChapterEventData();
        ClickWordData suoCWD = new ClickWordData("suo_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        suo.SetClickWordData("NULL,c79-13", suoCWD, "13");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c79-14", "14", string.Empty, "Bone 30");
        ChapterEventData fn3 = new ChapterEventData();
        fn3.SetSinglePersonData("c79-15", "15", string.Empty, "Bone 7");
        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c79-16", "16", string.Empty, "Bone 6");
        ChapterEventData fn4 = new ChapterEventData();
        fn4.SetSinglePersonData("c79-17", "17", string.Empty, "Bone 7");

        ChapterEventData fei = new ChapterEventData();
        ClickWordData feiCWD = new ClickWordData("fei_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        fei.SetClickWordData("NULL,c79-18", feiCWD, "18");

        ChapterEventData ft5 = new ChapterEventData();
        ft5.SetSinglePersonData("c79-19", "19", string.Empty, "Bone 15");
        
        ChapterEventData ft6 = new ChapterEventData();
        ft6.SetSinglePersonData("c79-20", "20", string.Empty, "Bone 15");

        ChapterEventData ken = new ChapterEventData();
        ClickWordData kenCWD = new ClickWordData("ken_79_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ken.SetClickWordData("NULL,c79-21", kenCWD, "21");

        ChapterEventData ft7 = new ChapterEventData();
        ft7.SetSinglePersonData("c79-22", "22", string.Empty, "Bone 29");

        ChapterEventData fwk = new ChapterEventData();
        // The only entry in this chapter built with SetAsideData, which takes just a key and a
        // name.
        fwk.SetAsideData("c79-23", "23");

        // Recreated on every SetData call; lists handed out earlier keep their old entries.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(second);
        EventDataList.Add(cg);
        EventDataList.Add(fn2);
        EventDataList.Add(di);
        EventDataList.Add(ft1);
        EventDataList.Add(ft2);
        EventDataList.Add(you);
        EventDataList.Add(yong);
        EventDataList.Add(tf1);
        EventDataList.Add(fn1);
        EventDataList.Add(ga1);
        EventDataList.Add(suo);
        EventDataList.Add(ft3);
        EventDataList.Add(fn3);
        EventDataList.Add(ft4);
        EventDataList.Add(fn4);
        EventDataList.Add(fei);
        EventDataList.Add(ft5);
        EventDataList.Add(ft6);
        EventDataList.Add(ken);
        EventDataList.Add(ft7);
        // fwk is added last, so the aside is the final event of the list.
        EventDataList.Add(fwk);
    }
}
