/*
 * Builds on first use the list of ChapterEventData entries keyed with the c06- prefix and caches
 * it in a static field. GetData runs SetData while that field is null. SetData fills each entry
 * through SetAsideData, SetSinglePersonData or SetClickWordData, then appends them to a new list.
 * Unlike chapters 67 to 71, the string arguments here are names rather than repeated entry
 * numbers.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter6_Data
{
    /// <summary>
    /// Null until the first SetData call; GetData tests it to decide whether to build.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public static List<ChapterEventData> GetData()
    {
        // The build is deferred and skipped on every call after the list has been stored.
        if (EventDataList == null)
        {
            SetData();
        }
        // The shared list itself is returned, so changes made by one caller are visible to all.
        return EventDataList;
    }



    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {

        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        // This aside entry's second argument is a name, not a number.
        ChapterEventData_01.SetAsideData("c06-01", "wkFengMeiJiu");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        // Unlike the single-person entries in chapters 67 to 71, the third argument is not empty
        // here.
        ChapterEventData_02.SetSinglePersonData("c06-02", "SmallMonkeySpeak", "SmallMonkey", "ip");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        ChapterEventData_03.SetSinglePersonData("c06-03", "wk2YangJianSpeak01", "cp06_01_2", "erLangShen");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        ChapterEventData_04.SetSinglePersonData("c06-04", "wk2YangJianSpeak02", "cp06_07", "WK");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c06-05", "WkSpeak01", "HouQun", "WK");


        // There is no ChapterEventData_06, so the numbering in variable names skips from 05 to 07.
        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        ChapterEventData_07.SetSinglePersonData("c06-07", "YuDiSpeak", "cp06_03", "yuDi");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        ChapterEventData_08.SetSinglePersonData("c06-08", "YuDiSpeak02", "cp06_03", "yuDi");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c06-09", "WkSpeak02", "cp06_07", "wk");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        ChapterEventData_10.SetSinglePersonData("c06-10", "YuDiSpeak03", "cp06_03", "yuDi");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        ChapterEventData_11.SetAsideData("c06-11", "taishangLaojun");


        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        // The second ClickWordData argument is empty and the third changes per entry. The
        // four-number string also varies, such as 2,0,2,2 here and -1.7,0,2,2 next. The last two
        // numbers are 2,2 in every click entry of this chapter.
        ClickWordData clickWordData13 = new ClickWordData("chong_06_Zi", "", "chongZiFinger", "2,0,2,2");
        // Both comma-joined parts are keys, c06-12 and c06-13, rather than NULL plus a key. c06-12
        // appears only inside this pair.
        ChapterEventData_13.SetClickWordData("c06-12,c06-13", clickWordData13, "chongZi");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ClickWordData clickWordData14 = new ClickWordData("yu_06_Zi", "", "yuZiFinger", "-1.7,0,2,2");
        ChapterEventData_14.SetClickWordData("c06-14,c06-15", clickWordData14, "yuZi");

        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        ClickWordData clickWordData15 = new ClickWordData("niao_06_Zi", "", "niaoZiFinger", "2,0.5,2,2");
        ChapterEventData_15.SetClickWordData("c06-16,c06-17", clickWordData15, "niaoZi");

        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ClickWordData clickWordData16 = new ClickWordData("she_06_Zi", "", "sheZiFinger", "-2,1,2,2");
        ChapterEventData_16.SetClickWordData("c06-18,c06-19", clickWordData16, "sheZi");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ClickWordData clickWordData17 = new ClickWordData("quan_06_Zi", "", "quanZiFinger", "-3.5,0.4,2,2");
        ChapterEventData_17.SetClickWordData("c06-20,c06-21", clickWordData17, "quanZi");

        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetSinglePersonData("c06-07", "YuDiSpeak", "YuDi", "yuDi");


        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ChapterEventData_19.SetSinglePersonData("c06-08", "YuDiSpeak1", "YuDi", "yuDi");


        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        ChapterEventData_20.SetSinglePersonData("c06-11", "TaiShangLaoJunSpeak", "", "Bone");


        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        ClickWordData clickWordData21 = new ClickWordData("huo_06_Zi", "", "huoZiFinger", "2,2,2,2");
        ChapterEventData_21.SetClickWordData("c06-22,c06-23", clickWordData21, "HuoZi");


        // Created after all entries are built. Each SetData run assigns a fresh list, leaving
        // older references untouched.
        EventDataList = new List<ChapterEventData>();

        EventDataList.Add(ChapterEventData_01);
        EventDataList.Add(ChapterEventData_02);
        EventDataList.Add(ChapterEventData_03);
        EventDataList.Add(ChapterEventData_04);
        EventDataList.Add(ChapterEventData_05);

        // Because there is no _06, ChapterEventData_07 takes index 5, right after _05 at index 4.
        // Likewise, _13 follows _11 and sits at index 10.
        EventDataList.Add(ChapterEventData_07);
        EventDataList.Add(ChapterEventData_08);
        EventDataList.Add(ChapterEventData_09);
        EventDataList.Add(ChapterEventData_10);
        EventDataList.Add(ChapterEventData_11);

        EventDataList.Add(ChapterEventData_13);

        EventDataList.Add(ChapterEventData_14);

        EventDataList.Add(ChapterEventData_15);

        EventDataList.Add(ChapterEventData_16);

        EventDataList.Add(ChapterEventData_17);
        EventDataList.Add(ChapterEventData_18);
        EventDataList.Add(ChapterEventData_19);
        EventDataList.Add(ChapterEventData_20);
        // This is the last of 19 Adds, with each entry added once, so ChapterEventData_21 sits at
        // index 18.
        EventDataList.Add(ChapterEventData_21);
    }
}
