/*
 * Provides this chapter's ordered ChapterEventData list, built lazily and cached in a static
 * field. GetData returns the cached list, calling SetData first if the field is still null.
 * SetData mixes single-speaker entries, all with an empty third argument and a "Bone" label, with
 * click-word entries. Each click-word entry wraps a ClickWordData that shares the same image,
 * finger and four-number values with the others. All entries are appended with keys c81-01 to
 * c81-19 in ascending order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线81 数据
/// </summary>
public class Chapter81_Data
{
    /// <summary>
    /// Static and shared; null means the list has not been built yet.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // After the first build this branch is skipped, and the same list object is returned each
        // time.
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// 预设 聊天数据
    /// </summary>
    public static void SetData()
    {
        // first and second are only variable names; keys c81-01 and c81-02 give these entries
        // their identity.
        ChapterEventData first = new ChapterEventData();
        first.SetSinglePersonData("c81-01", "01", string.Empty, "Bone 6");
        ChapterEventData second = new ChapterEventData();
        second.SetSinglePersonData("c81-02", "02", string.Empty, "Bone 12");

        ChapterEventData du = new ChapterEventData();
        ClickWordData duCWD = new ClickWordData("du_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The key sits in the second slot of the pair after "NULL", and the third argument "03"
        // mirrors its suffix.
        du.SetClickWordData("NULL,c81-03", duCWD, "03");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c81-04", "04", string.Empty, "Bone 15");
        ChapterEventData fn1 = new ChapterEventData();
        fn1.SetSinglePersonData("c81-05", "05", string.Empty, "Bone 29");

        ChapterEventData zhou = new ChapterEventData();
        ClickWordData zhouCWD = new ClickWordData("zhou_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        zhou.SetClickWordData("NULL,c81-06", zhouCWD, "06");

        ChapterEventData ft2 = new ChapterEventData();
        ft2.SetSinglePersonData("c81-07", "07", string.Empty, "Bone 21");

        ChapterEventData jian = new ChapterEventData();
        ClickWordData jianCWD = new ClickWordData("jian_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        jian.SetClickWordData("NULL,c81-08", jianCWD, "08");

        ChapterEventData fn2 = new ChapterEventData();
        fn2.SetSinglePersonData("c81-09", "09", string.Empty, "Bone 6");

        ChapterEventData chen = new ChapterEventData();
        ClickWordData chenCWD = new ClickWordData("chen_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        chen.SetClickWordData("NULL,c81-10", chenCWD, "10");

        // tfn1 to tfn4 are four consecutive single-person entries (keys c81-11 to c81-14) with no
        // click-word entry between them.
        ChapterEventData tfn1 = new ChapterEventData();
        tfn1.SetSinglePersonData("c81-11", "11", string.Empty, "Bone 16");
        ChapterEventData tfn2 = new ChapterEventData();
        tfn2.SetSinglePersonData("c81-12", "12", string.Empty, "Bone 6");
        ChapterEventData tfn3 = new ChapterEventData();
        tfn3.SetSinglePersonData("c81-13", "13", string.Empty, "Bone 28");
        ChapterEventData tfn4 = new ChapterEventData();
        tfn4.SetSinglePersonData("c81-14", "14", string.Empty, "Bone 20");

        ChapterEventData duo = new ChapterEventData();
        ClickWordData duoCWD = new ClickWordData("duo_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        duo.SetClickWordData("NULL,c81-15", duoCWD, "15");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c81-16", "16", string.Empty, "Bone 32");
        ChapterEventData fn3 = new ChapterEventData();
        fn3.SetSinglePersonData("c81-17", "17", string.Empty, "Bone 11");

        ChapterEventData wang = new ChapterEventData();
        // wang is the last click-word entry; only ft4 follows it in the list.
        ClickWordData wangCWD = new ClickWordData("wang_81_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        wang.SetClickWordData("NULL,c81-18", wangCWD, "18");

        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c81-19", "19", string.Empty, "Bone 11");
        
        // Creating the list here discards the list from any earlier SetData call, though callers
        // already holding that list keep it.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(second);
        EventDataList.Add(du);
        EventDataList.Add(ft1);
        EventDataList.Add(fn1);
        EventDataList.Add(zhou);
        EventDataList.Add(ft2);
        EventDataList.Add(jian);
        EventDataList.Add(fn2);
        EventDataList.Add(chen);
        EventDataList.Add(tfn1);
        EventDataList.Add(tfn2);
        EventDataList.Add(tfn3);
        EventDataList.Add(tfn4);
        EventDataList.Add(duo);
        EventDataList.Add(ft3);
        EventDataList.Add(fn3);
        EventDataList.Add(fn3);
        EventDataList.Add(wang);
        EventDataList.Add(ft4);
    }
}
