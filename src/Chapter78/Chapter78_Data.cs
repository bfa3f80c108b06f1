/*
 * Lazily builds and caches this chapter's ordered event list: GetData returns the static list and
 * calls SetData first only while the field is null. SetData makes one ChapterEventData per step,
 * using the single-speaker setter for dialogue and the click-word setter with a ClickWordData for
 * the words. It then adds them to a fresh list. Keys c78-01 to c78-21 follow list order, and each
 * entry's name argument repeats the two-digit suffix of its key.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主线78 数据
/// </summary>
public class Chapter78_Data
{
    /// <summary>
    /// Static cache shared by all callers; null until the first build.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// 获取 聊天数据
    /// </summary>
    /// <returns></returns>
    public static List<ChapterEventData> GetData()
    {
        // Only null triggers a build; after that, every call returns this same list object.
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// 预设 聊天数据
    /// </summary>
    public static void SetData()
    {
        // Every single-person entry in this chapter passes string.Empty as the third argument; the
        // fourth is a "Bone" label whose number varies from entry to entry.
        ChapterEventData first = new ChapterEventData();
        first.SetSinglePersonData("c78-01", "01", string.Empty, "Bone 8");
        
        ChapterEventData second = new ChapterEventData();
        second.SetSinglePersonData("c78-02", "02", string.Empty, "Bone 8");
        
        ChapterEventData gong = new ChapterEventData();
        // All six click-word entries here share the same last three ClickWordData values
        // ("Word_Hui_Image_3", "ZiFinger", "0,0,2,2"). They differ only in the first name, which
        // follows the pattern syllable_78_Zi.
        ClickWordData gongCWD = new ClickWordData("gong_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The pair string puts "NULL" in the first slot and the key in the second. The third
        // argument matches the key suffix, just as the name argument of the single-person entries
        // does.
        gong.SetClickWordData("NULL,c78-03", gongCWD, "03");

        ChapterEventData fn4 = new ChapterEventData();
        fn4.SetSinglePersonData("c78-04", "04", string.Empty, "Bone 6");
        
        ChapterEventData fn7 = new ChapterEventData();
        fn7.SetSinglePersonData("c78-05", "05", string.Empty, "Bone 14");
        
        ChapterEventData kuan = new ChapterEventData();
        ClickWordData kuanCWD = new ClickWordData("kuan_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        kuan.SetClickWordData("NULL,c78-06", kuanCWD, "06");

        ChapterEventData ft3 = new ChapterEventData();
        ft3.SetSinglePersonData("c78-07", "07", string.Empty, "Bone 17");

        ChapterEventData cheng = new ChapterEventData();
        ClickWordData chengCWD = new ClickWordData("cheng_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cheng.SetClickWordData("NULL,c78-08", chengCWD, "08");

        ChapterEventData fn1 = new ChapterEventData();
        fn1.SetSinglePersonData("c78-09", "09", string.Empty, "Bone 12");
        // Variable names do not follow key order (ft2 holds c78-10, while ft1 holds c78-17); the
        // key and the Add position decide where an entry sits.
        ChapterEventData ft2  = new ChapterEventData();
        ft2.SetSinglePersonData("c78-10", "10", string.Empty, "Bone 16");
        ChapterEventData fn2 = new ChapterEventData();
        fn2.SetSinglePersonData("c78-11", "11", string.Empty, "Bone 11");
        
        ChapterEventData fu = new ChapterEventData();
        ClickWordData fuCWD = new ClickWordData("fu_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        fu.SetClickWordData("NULL,c78-12", fuCWD, "12");
        
        ChapterEventData fn3 = new ChapterEventData();
        fn3.SetSinglePersonData("c78-13", "13", string.Empty, "Bone 7");
        
        ChapterEventData zai = new ChapterEventData();
        ClickWordData zaiCWD = new ClickWordData("zai_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        zai.SetClickWordData("NULL,c78-14", zaiCWD, "14");

        ChapterEventData ft4 = new ChapterEventData();
        ft4.SetSinglePersonData("c78-15", "15", string.Empty, "Bone 6");
  
        ChapterEventData ft5 = new ChapterEventData();
        ft5.SetSinglePersonData("c78-16", "16", string.Empty, "Bone 7");

        ChapterEventData ft1 = new ChapterEventData();
        ft1.SetSinglePersonData("c78-17", "17", string.Empty, "Bone 6");
        
        ChapterEventData ft6 = new ChapterEventData();
        ft6.SetSinglePersonData("c78-18", "18", string.Empty, "Bone 14");

        ChapterEventData ft7 = new ChapterEventData();
        ft7.SetSinglePersonData("c78-19", "19", string.Empty, "Bone 14");

        ChapterEventData meng = new ChapterEventData();
        ClickWordData mengCWD = new ClickWordData("meng_78_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        meng.SetClickWordData("NULL,c78-20", mengCWD, "20");

        ChapterEventData erlang = new ChapterEventData();
        erlang.SetSinglePersonData("c78-21", "21", string.Empty, "Bone 8");

        // Each SetData call replaces any earlier list with a new one, and entries are appended in
        // the order below.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(first);
        EventDataList.Add(second);
        EventDataList.Add(gong);
        EventDataList.Add(fn4);
        EventDataList.Add(fn7);
        EventDataList.Add(kuan);
        EventDataList.Add(ft3);
        EventDataList.Add(cheng);
        EventDataList.Add(fn1);
        EventDataList.Add(ft2);
        EventDataList.Add(fn2);
        EventDataList.Add(fu);
        EventDataList.Add(fn3);
        EventDataList.Add(zai);
        EventDataList.Add(ft4);
        EventDataList.Add(ft5);
        EventDataList.Add(ft1);
        EventDataList.Add(ft1);
        EventDataList.Add(ft6);
        EventDataList.Add(ft7);
        EventDataList.Add(meng);
        // The last entry, erlang, uses key c78-21 and the same "Bone 8" label as the first two
        // entries.
        EventDataList.Add(erlang);
    }
}
