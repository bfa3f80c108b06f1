/*
 * Lazily builds and caches the ordered events for this chapter. GetData returns them from a static
 * field, which SetData fills the first time it is null. SetData sets up single-speaker entries and
 * click-word entries, each click-word entry wrapping a ClickWordData with the same image, finger
 * and four-number values. It appends them with keys c83-01 to c83-18. Unlike Chapter79 and
 * Chapter82, this chapter has no aside entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线83 数据
/// </summary>
public class Chapter83_Data
{
    /// <summary>
    /// Null until the first build; after that it is shared by every caller.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // Any call after the first returns the same list object without running SetData.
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
        // "Bone 41" appears on first, ft1 and lanzi, so a label can repeat across entries.
        first.SetSinglePersonData("c83-01", "01", string.Empty, "Bone 41");

        ChapterEventData cong = new ChapterEventData();
        ClickWordData congCWD = new ClickWordData("cong_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cong.SetClickWordData("NULL,c83-02", congCWD, "02");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c83-03", "03", string.Empty, "Bone 41");
        ChapterEventData ft2 = new ChapterEventData();
        ft2.SetSinglePersonData("c83-04", "04", string.Empty, "Bone 28");

        ChapterEventData ma = new ChapterEventData();
        ClickWordData maCWD = new ClickWordData("ma_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ma.SetClickWordData("NULL,c83-05", maCWD, "05");

        // ma and fan are adjacent click-word entries (c83-05, c83-06) with nothing between them.
        ChapterEventData fan = new ChapterEventData();
        ClickWordData fanCWD = new ClickWordData("fan_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        fan.SetClickWordData("NULL,c83-06", fanCWD, "06");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c83-07", "07", string.Empty, "Bone 13");
        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c83-08", "08", string.Empty, "Bone 12");
        ChapterEventData ft5 = new ChapterEventData();
        ft5.SetSinglePersonData("c83-09", "09", string.Empty, "Bone 22");

        ChapterEventData man = new ChapterEventData();
        ClickWordData manCWD = new ClickWordData("man_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        man.SetClickWordData("NULL,c83-10", manCWD, "10");

        ChapterEventData ft6 = new ChapterEventData();
        ft6.SetSinglePersonData("c83-11", "11", string.Empty, "Bone 12");

        ChapterEventData lan = new ChapterEventData();
        ClickWordData lanCWD = new ClickWordData("lan_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        lan.SetClickWordData("NULL,c83-12", lanCWD, "12");

        ChapterEventData lanzi = new ChapterEventData();
        // This lanzi passes a "Bone" label, unlike the lanzi entries in Chapter82, which pass
        // "lanzi".
        lanzi.SetSinglePersonData("c83-13", "13", string.Empty, "Bone 41");
        ChapterEventData ft7 = new ChapterEventData();
        ft7.SetSinglePersonData("c83-14", "14", string.Empty, "Bone 12");

        ChapterEventData zi = new ChapterEventData();
        ClickWordData ziCWD = new ClickWordData("zi_83_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        zi.SetClickWordData("NULL,c83-15", ziCWD, "15");

        ChapterEventData ft8 = new ChapterEventData();
        ft8.SetSinglePersonData("c83-16", "16", string.Empty, "Bone 12");
        ChapterEventData ft9 = new ChapterEventData();
        ft9.SetSinglePersonData("c83-17", "17", string.Empty, "Bone 22");
        ChapterEventData ft10 = new ChapterEventData();
        ft10.SetSinglePersonData("c83-18", "18", string.Empty, "Bone 12");

        // Recreated whenever SetData runs; lists returned earlier are not updated.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(cong);
        EventDataList.Add(ft1);
        EventDataList.Add(ft2);
        EventDataList.Add(ma);
        EventDataList.Add(fan);
        EventDataList.Add(ft3);
        EventDataList.Add(ft4);
        EventDataList.Add(ft5);
        EventDataList.Add(man);
        EventDataList.Add(ft6);
        EventDataList.Add(lan);
        EventDataList.Add(lanzi);
        EventDataList.Add(ft7);
        EventDataList.Add(zi);
        EventDataList.Add(ft8);
        EventDataList.Add(ft9);
        EventDataList.Add(ft9);
        // ft10, with key c83-18, is the last entry added.
        EventDataList.Add(ft10);
    }
}
