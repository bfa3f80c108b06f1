/*
 * Builds and caches the ordered event sequence for chapter 99 as a static list of
 * ChapterEventData. GetData triggers SetData only when the static field is null and otherwise
 * returns the list already built, so every caller shares one list object. SetData creates each
 * event and configures it as an aside, a single-person step or a click-word step, then assigns a
 * new list whose Add order is the sequence callers get.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter99_Data
{
	/// <summary>
	/// Shared across all callers and all instances; null until built, then replaced, not emptied,
	/// by each SetData call.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Has no effect; the class keeps only static state and is used through GetData.
    /// </summary>
    public Chapter99_Data()
    {
    }

    public static List<ChapterEventData> GetData()
    {
        // The null check is the whole caching rule: once the list exists it is returned as is,
        // including any changes callers have made to it.
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Public, so it can rebuild the chapter at any time; it creates new events and a new list, and
    /// references taken before the call keep the old objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData item = new ChapterEventData();
        // This chapter opens with an aside; SetAsideData takes just the c99-NN id and its step
        // key.
        item.SetAsideData("c99-01", "01");
        ChapterEventData data2 = new ChapterEventData();
        // Positional arguments: the event id, a two-digit step key matching its suffix, an empty
        // third string and a "Bone N" string.
        data2.SetSinglePersonData("c99-02", "02", string.Empty, "Bone 61");
        ChapterEventData data3 = new ChapterEventData();
        // Each click word is its own ClickWordData; the second, third and fourth strings are the
        // same across this chapter and passed as written.
        ClickWordData word = new ClickWordData("yan_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is a comma-joined pair, the literal NULL then the event id, and the
        // third argument is the step number.
        data3.SetClickWordData("NULL,c99-03", word, "03");
        ChapterEventData data4 = new ChapterEventData();
        data4.SetSinglePersonData("c99-04", "04", string.Empty, "Bone 58");
        ChapterEventData data5 = new ChapterEventData();
        // Rebinding the local word leaves data3 holding its own object; only data5 receives this
        // one.
        word = new ClickWordData("chu_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data5.SetClickWordData("NULL,c99-05", word, "05");
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c99-06", "06", string.Empty, "Bone 60");
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c99-07", "07", string.Empty, "Bone 59");
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c99-08", "08", string.Empty, "Bone 61");
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c99-09", "09", string.Empty, "Bone 60");
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c99-10", "10", string.Empty, "Bone 55");
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c99-11", "11", string.Empty, "Bone 55");
        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c99-12", "12", string.Empty, "Bone 55");
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c99-13", "13", string.Empty, "Bone 39");
        ChapterEventData data14 = new ChapterEventData();
        word = new ClickWordData("shi_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data14.SetClickWordData("NULL,c99-14", word, "14");
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c99-15", "15", string.Empty, "Bone 39");
        ChapterEventData data16 = new ChapterEventData();
        word = new ClickWordData("ceng_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c99-16", word, "16");
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c99-17", "17", string.Empty, "Bone 84");
        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c99-18", "18", string.Empty, "Bone 69");
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c99-19", "19", string.Empty, "Bone 58");
        ChapterEventData data20 = new ChapterEventData();
        word = new ClickWordData("kuang_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data20.SetClickWordData("NULL,c99-20", word, "20");
        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c99-21", "21", string.Empty, "Bone 69");
        ChapterEventData data22 = new ChapterEventData();
        word = new ClickWordData("yu_99_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data22.SetClickWordData("NULL,c99-22", word, "22");
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c99-23", "23", string.Empty, "Bone 87");
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c99-24", "24", string.Empty, "Bone 68");
        ChapterEventData data25 = new ChapterEventData();
        // An aside late in the sequence uses the same two-argument form as the opening one.
        data25.SetAsideData("c99-25", "25");
        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c99-26", "26", string.Empty, "Bone 68");
        // Created after every event is configured, so if any setter throws the field keeps its
        // earlier value and GetData retries while it is null.
        EventDataList = new List<ChapterEventData>();
        // Only the Add calls fix the order callers see; an event built above but left out here is
        // dropped.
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
        EventDataList.Add(data17);
        EventDataList.Add(data18);
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data21);
        EventDataList.Add(data22);
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
        EventDataList.Add(data26);
    }
}
