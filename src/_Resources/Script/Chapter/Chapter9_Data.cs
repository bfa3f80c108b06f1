/*
 * Builds and caches the ordered event sequence for chapter 9 as a static list of ChapterEventData.
 * GetData runs SetData only while the static field is null, then returns the shared list on every
 * call. SetData configures click-word, single-person and aside events and assigns a new list in
 * Add order. Unlike the higher chapters, click events here pass two real ids and named step keys,
 * and person events pass a non-empty third string.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter9_Data
{
	/// <summary>
	/// Static and shared by every caller; null until the first build and replaced by any later
	/// SetData call.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Does nothing; all data lives in the static field reached through GetData.
    /// </summary>
    public Chapter9_Data()
    {
    }

    public static List<ChapterEventData> GetData()
    {
        // Null is the only trigger, so after the first build the same list object is returned
        // without rebuilding.
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Public; each call makes new events and a new list, leaving lists returned earlier unchanged.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData item = new ChapterEventData();
        // Here the second ClickWordData string is empty and each click word has its own third
        // string, with the fourth passed as written.
        ClickWordData word = new ClickWordData("lin_09_Zi", string.Empty, "LinZiFinger", "2,2,2,2");
        // Both slots of the comma-joined id pair hold ids, so this one event consumes c09-01 and
        // c09-02; the third argument is a named key, not a step number.
        item.SetClickWordData("c09-01,c09-02", word, "ShowLinZi");
        ChapterEventData data2 = new ChapterEventData();
        // Because click events can take two ids, event numbers and id suffixes drift apart: the
        // second event uses c09-03, not c09-02.
        data2.SetSinglePersonData("c09-03", "ws1", string.Empty, "WK2");
        ChapterEventData data3 = new ChapterEventData();
        word = new ClickWordData("xue_09_Zi", string.Empty, "XueZiFinger", "2,2,2,2");
        data3.SetClickWordData("c09-04,c09-05", word, "ws2");
        ChapterEventData data4 = new ChapterEventData();
        word = new ClickWordData("hu_09_Zi", string.Empty, "HuZiFinger", "2,2,2,2");
        data4.SetClickWordData("c09-06,c09-07", word, "ShowHuZi");
        ChapterEventData data5 = new ChapterEventData();
        // Unlike chapters 96 to 99, the third argument is a non-empty string, here shared with the
        // next event.
        data5.SetSinglePersonData("c09-08", "WuKongSpeak", "Monkey3", "WK3");
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c09-09", "WuKongSpeakToTangSeng1", "Monkey3", "WK7");
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c09-10", "TangSeng", "TangSeng", "Tangshen2");
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c09-11", "TangSeng1", "TangSeng", "Tangshen2");
        ChapterEventData data9 = new ChapterEventData();
        word = new ClickWordData("yi_09_Zi", string.Empty, "YiZiFinger", "2,2,2,2");
        // This click event fills only the second slot of the id pair, leaving the literal NULL in
        // the first.
        data9.SetClickWordData("NULL,c09-12", word, "ShowYiZi");
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c09-13", "WuKongSpeak2", "Monkey", "WUKONG1");
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c09-14", "Tang", "TangSeng", "Tang");
        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c09-15", "wukong", "Monkey", "wk2");
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c09-16", "WuKongSpeak4", "Monkey2", "wk3");
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c09-17", "TangSen3", "TangSeng", "TangSeng4");
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c09-18", "KONG", "Monkey", "wk4");
        ChapterEventData data16 = new ChapterEventData();
        data16.SetSinglePersonData("c09-19", "TangSen", "TangSeng", "TangSeng4");
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c09-20", "KONG1", "Monkey", "wk4");
        ChapterEventData data18 = new ChapterEventData();
        word = new ClickWordData("li_09_Zi", string.Empty, "LiZiFinger", "2,2,2,2");
        // Two click events in a row each take two consecutive ids, so the person event after them
        // starts at c09-25.
        data18.SetClickWordData("c09-21,c09-22", word, "ShowLiZi");
        ChapterEventData data19 = new ChapterEventData();
        word = new ClickWordData("di_09_Zi", string.Empty, "DiZiFinger", "2,2,2,2");
        data19.SetClickWordData("c09-23,c09-24", word, "ShowDiZi");
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c09-25", "wt_1", string.Empty, "Bone 6");
        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c09-26", "wt_2", string.Empty, "Bone 6");
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c09-27", "wt_3", string.Empty, "Bone 6");
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c09-28", "wt2_1", string.Empty, "TuDi2");
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c09-29", "wt2_2", string.Empty, "TuDi2");
        ChapterEventData data25 = new ChapterEventData();
        // The final event is an aside, taking only its id and a key.
        data25.SetAsideData("c09-30", "PangBai5");
        // Assigned only after every event is configured, so a throwing setter leaves the field
        // unchanged and GetData retries while it is null.
        EventDataList = new List<ChapterEventData>();
        // The Add order here is the sequence callers get; events built above but not added would
        // be dropped.
        EventDataList.Add(item);
        EventDataList.Add(data2);
        EventDataList.Add(data3);
        EventDataList.Add(data4);
        EventDataList.Add(data5);
        EventDataList.Add(data6);
        EventDataList.Add(data7);
        EventDataList.Add(data8);
        EventDataList.Add(data9);
        EventDataList.Add(data10);
        EventDataList.Add(data11);
        EventDataList.Add(data12);
        EventDataList.Add(data13);
        EventDataList.Add(data14);
        EventDataList.Add(data15);
        EventDataList.Add(data16);
        EventDataList.Add(data17);
        EventDataList.Add(data18);
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data21);
        EventDataList.Add(data22);
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
    }
}
