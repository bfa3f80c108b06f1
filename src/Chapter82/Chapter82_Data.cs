/*
 * Builds this chapter's event list on demand and caches it: GetData calls SetData only while the
 * static field is null, then returns that one list to every caller. SetData creates single-speaker
 * entries, click-word entries each backed by a ClickWordData, and one closing aside. It then
 * appends them with keys c82-01 to c82-23 in ascending order. Two single-speaker entries, lanzi1
 * and lanzi2, pass "lanzi" as their last argument, where every other single-speaker entry passes a
 * "Bone" label.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线82 数据
/// </summary>
public class Chapter82_Data
{
    /// <summary>
    /// Shared static cache; null until SetData first runs.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // Null is the only trigger, so later calls return the already built list without
        // rebuilding it.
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
        // The third argument is empty on every single-person entry here; the fourth is a "Bone"
        // label whose number varies.
        first.SetSinglePersonData("c82-01", "01", string.Empty, "Bone 7");
        ChapterEventData second = new ChapterEventData();
        second.SetSinglePersonData("c82-02", "02", string.Empty, "Bone 6");

        ChapterEventData ren = new ChapterEventData();
        ClickWordData renCWD = new ClickWordData("ren_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // "NULL" fills the first slot and c82-03 the second, and "03" mirrors the key suffix.
        ren.SetClickWordData("NULL,c82-03", renCWD, "03");

        ChapterEventData lanzi1 = new ChapterEventData();
        // Passes "lanzi" instead of a "Bone" label, and lanzi2 below does the same.
        lanzi1.SetSinglePersonData("c82-04", "04", string.Empty, "lanzi");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c82-05", "05", string.Empty, "Bone 13");

        ChapterEventData ft2 = new ChapterEventData();
        ft2.SetSinglePersonData("c82-06", "06", string.Empty, "Bone 16");

        ChapterEventData liang = new ChapterEventData();
        ClickWordData liangCWD = new ClickWordData("liang_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        liang.SetClickWordData("NULL,c82-07", liangCWD, "07");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c82-08", "08", string.Empty, "Bone 13");

        ChapterEventData chou = new ChapterEventData();
        ClickWordData chouCWD = new ClickWordData("chou_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        chou.SetClickWordData("NULL,c82-09", chouCWD, "09");

        // fn1 to fn4 and ft4 are five consecutive single-person entries, with keys c82-10 to
        // c82-14.
        ChapterEventData fn1 = new ChapterEventData();
        fn1.SetSinglePersonData("c82-10", "10", string.Empty, "Bone 11");
        ChapterEventData fn2 = new ChapterEventData();
        fn2.SetSinglePersonData("c82-11", "11", string.Empty, "Bone 14");
        ChapterEventData fn3 = new ChapterEventData();
        fn3.SetSinglePersonData("c82-12", "12", string.Empty, "Bone 12");
        ChapterEventData fn4 = new ChapterEventData();
        fn4.SetSinglePersonData("c82-13", "13", string.Empty, "Bone 17");
        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c82-14", "14", string.Empty, "Bone 19");

        ChapterEventData ruo = new ChapterEventData();
        ClickWordData ruoCWD = new ClickWordData("ruo_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ruo.SetClickWordData("NULL,c82-15", ruoCWD, "15");

        ChapterEventData lanzi2 = new ChapterEventData();
        lanzi2.SetSinglePersonData("c82-16", "16", string.Empty, "lanzi");

        ChapterEventData ft5 = new ChapterEventData();
        ft5.SetSinglePersonData("c82-17", "17", string.Empty, "Bone 22");

        ChapterEventData yan = new ChapterEventData();
        ClickWordData yanCWD = new ClickWordData("yan_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        yan.SetClickWordData("NULL,c82-18", yanCWD, "18");

        ChapterEventData ft6 = new ChapterEventData();
        ft6.SetSinglePersonData("c82-19", "19", string.Empty, "Bone 40");
        
        ChapterEventData qiang = new ChapterEventData();
        // qiang is the last click-word entry; only ft7, ft8 and the aside follow it.
        ClickWordData qiangCWD = new ClickWordData("qiang_82_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        qiang.SetClickWordData("NULL,c82-20", qiangCWD, "20");

        ChapterEventData ft7 = new ChapterEventData();
        ft7.SetSinglePersonData("c82-21", "21", string.Empty, "Bone 7");

        ChapterEventData ft8 = new ChapterEventData();
        ft8.SetSinglePersonData("c82-22", "22", string.Empty, "Bone 7");

        ChapterEventData fwk = new ChapterEventData();
        // The only aside in this chapter; SetAsideData takes just the key and a name.
        fwk.SetAsideData("c82-23", "23");

        // Each SetData call replaces the field with a new list, and the Add order below is the
        // order callers iterate.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(second);
        EventDataList.Add(ren);
        EventDataList.Add(lanzi1);
        EventDataList.Add(ft1);
        EventDataList.Add(ft2);
        EventDataList.Add(liang);
        EventDataList.Add(ft3);
        EventDataList.Add(chou);
        EventDataList.Add(fn1);
        EventDataList.Add(fn2);
        EventDataList.Add(fn3);
        EventDataList.Add(fn4);
        EventDataList.Add(ft4);
        EventDataList.Add(ruo);
        EventDataList.Add(lanzi2);
        EventDataList.Add(ft5);
        EventDataList.Add(ft5);
        EventDataList.Add(yan);
        EventDataList.Add(ft6);
        EventDataList.Add(qiang);
        EventDataList.Add(ft7);
        EventDataList.Add(ft8);
        // fwk is added last, so the aside ends the list.
        EventDataList.Add(fwk);
    }
}
