/*
 * Builds and caches the ordered event sequence for chapter 97 as a static list of
 * ChapterEventData. GetData checks the static field and runs SetData only when it is null, then
 * hands back that same list to every caller. SetData creates each event, configures it as a
 * single-person step or a click-word step, and finally assigns a new list filled in Add order,
 * which is the order callers see.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter97_Data
{
	/// <summary>
	/// One list per class for the life of the program, not per instance. It is null before the
	/// first GetData or SetData call.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Creating an instance has no effect on the data; GetData and SetData are static and work on
    /// the shared field.
    /// </summary>
    public Chapter97_Data()
    {
    }

    public static List<ChapterEventData> GetData()
    {
        // The list is built at most once through this path; after that GetData returns the cached
        // reference without rebuilding, even if a caller has changed its contents.
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Can be called without GetData. Each call creates fresh event objects and replaces the shared
    /// list, so earlier references are not updated.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData item = new ChapterEventData();
        // Positional arguments: a c97-NN id, the matching two-digit step key, an empty third
        // string and a "Bone N" string.
        item.SetSinglePersonData("c97-01", "01", string.Empty, "Bone 56");
        ChapterEventData data2 = new ChapterEventData();
        data2.SetSinglePersonData("c97-02", "02", string.Empty, "Bone 55");
        ChapterEventData data3 = new ChapterEventData();
        // The ClickWordData strings are passed unchanged; this chapter uses the same second, third
        // and fourth values for every click word.
        ClickWordData word = new ClickWordData("jun_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The comma-joined first argument starts with the literal NULL, then the event id; the
        // third argument repeats the step number, as the person events do.
        data3.SetClickWordData("NULL,c97-03", word, "03");
        ChapterEventData data4 = new ChapterEventData();
        data4.SetSinglePersonData("c97-04", "04", string.Empty, "Bone 11");
        ChapterEventData data5 = new ChapterEventData();
        // Rebinding word here does not alter data3, which still holds the object created above;
        // each click event gets its own ClickWordData.
        word = new ClickWordData("dao_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data5.SetClickWordData("NULL,c97-05", word, "05");
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c97-06", "06", string.Empty, "Bone 57");
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c97-07", "07", string.Empty, "Bone 57");
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c97-08", "08", string.Empty, "Bone 55");
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c97-09", "09", string.Empty, "Bone 56");
        ChapterEventData data10 = new ChapterEventData();
        word = new ClickWordData("chuang_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data10.SetClickWordData("NULL,c97-10", word, "10");
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c97-11", "11", string.Empty, "Bone 6");
        ChapterEventData data12 = new ChapterEventData();
        word = new ClickWordData("shi_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data12.SetClickWordData("NULL,c97-12", word, "12");
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c97-13", "13", string.Empty, "Bone 39");
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c97-14", "14", string.Empty, "Bone 6");
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c97-15", "15", string.Empty, "Bone 39");
        ChapterEventData data16 = new ChapterEventData();
        word = new ClickWordData("ji_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c97-16", word, "16");
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c97-17", "17", string.Empty, "Bone 11");
        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c97-18", "18", string.Empty, "Bone 6");
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c97-19", "19", string.Empty, "Bone 6");
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c97-20", "20", string.Empty, "Bone 6");
        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c97-21", "21", string.Empty, "Bone 6");
        ChapterEventData data22 = new ChapterEventData();
        word = new ClickWordData("bing_97_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data22.SetClickWordData("NULL,c97-22", word, "22");
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c97-23", "23", string.Empty, "Bone 39");
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c97-24", "24", string.Empty, "Bone 71");
        // Assignment happens after all events are configured, so an exception in any setter leaves
        // the field as it was and a later GetData call retries while it is still null.
        EventDataList = new List<ChapterEventData>();
        // The Add order, not the data variable numbering, decides the sequence returned to
        // callers; an event built above but never added is simply dropped.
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
    }
}
