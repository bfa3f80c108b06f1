/*
 * Builds the chapter 55 event list on demand and keeps it in a static field so that later GetData
 * calls reuse it. SetData sets up each step either as a single-person ChapterEventData naming a
 * bone or as a click-word ChapterEventData holding its own ClickWordData. It then appends the
 * steps in order to a newly created list. Here the variable numbers and keys line up, from event01
 * holding "c55-01" to event29 holding "c55-29", and no aside step is used.
 */
using System.Collections.Generic;

public class Chapter55_Data
{
    /// <summary>
    /// Null until SetData first runs; GetData relies on that null to trigger the build.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the shared list without copying it, so edits by one caller carry over to all others.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Each call creates new events and a new list and points the field at it, leaving earlier
    /// returned lists as they were.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData event01 = new ChapterEventData();
        // Single-person steps pass the key, the two-digit label, an empty third argument and a
        // bone name string.
        event01.SetSinglePersonData("c55-01", "01", string.Empty, "Bone 10");

        ChapterEventData event02 = new ChapterEventData();
        event02.SetSinglePersonData("c55-02", "02", string.Empty, "Bone 3");

        ChapterEventData event03 = new ChapterEventData();
        event03.SetSinglePersonData("c55-03", "03", string.Empty, "Bone 7");

        ChapterEventData event04 = new ChapterEventData();
        event04.SetSinglePersonData("c55-04", "04", string.Empty, "Bone 11");

        ChapterEventData event05 = new ChapterEventData();
        // Every click-word step in this chapter reuses the same last three constructor arguments
        // and varies only the first.
        ClickWordData wordData01 = new ClickWordData("pi_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Click-word keys put "NULL," in front of the chapter key, whereas single-person keys do
        // not.
        event05.SetClickWordData("NULL,c55-05", wordData01, "05");

        ChapterEventData event06 = new ChapterEventData();
        event06.SetSinglePersonData("c55-06", "06", string.Empty, "Bone 81");

        ChapterEventData event07 = new ChapterEventData();
        // Reassigning wordData01 creates a separate object, so event05 keeps its first instance.
        wordData01 = new ClickWordData("pang_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event07.SetClickWordData("NULL,c55-07", wordData01, "07");

        ChapterEventData event08 = new ChapterEventData();
        // Steps 07 and 08 are consecutive click-word entries, each given its own newly constructed
        // ClickWordData.
        wordData01 = new ClickWordData("bian_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event08.SetClickWordData("NULL,c55-08", wordData01, "8");

        ChapterEventData event09 = new ChapterEventData();
        event09.SetSinglePersonData("c55-09", "09", string.Empty, "Bone 8");

        ChapterEventData event10 = new ChapterEventData();
        event10.SetSinglePersonData("c55-10", "10", string.Empty, "Bone 13");

        ChapterEventData event11 = new ChapterEventData();
        event11.SetSinglePersonData("c55-11", "11", string.Empty, "Bone 15");

        ChapterEventData event12 = new ChapterEventData();
        event12.SetSinglePersonData("c55-12", "12", string.Empty, "Bone 90");

        ChapterEventData event13 = new ChapterEventData();
        wordData01 = new ClickWordData("shi_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event13.SetClickWordData("NULL,c55-13", wordData01, "13");

        ChapterEventData event14 = new ChapterEventData();
        event14.SetSinglePersonData("c55-14", "14", string.Empty, "Bone 22");

        ChapterEventData event15 = new ChapterEventData();
        event15.SetSinglePersonData("c55-15", "15", string.Empty, "Bone 32");

        ChapterEventData event16 = new ChapterEventData();
        event16.SetSinglePersonData("c55-16", "16", string.Empty, "Bone 7");

        ChapterEventData event17 = new ChapterEventData();
        event17.SetSinglePersonData("c55-17", "17", string.Empty, "Bone 9");

        ChapterEventData event18 = new ChapterEventData();
        event18.SetSinglePersonData("c55-18", "18", string.Empty, "Bone 11");

        ChapterEventData event19 = new ChapterEventData();
        event19.SetSinglePersonData("c55-19", "19", string.Empty, "Bone 75");

        ChapterEventData event20 = new ChapterEventData();
        event20.SetSinglePersonData("c55-20", "20", string.Empty, "Bone 12");

        ChapterEventData event21 = new ChapterEventData();
        event21.SetSinglePersonData("c55-21", "21", string.Empty, "Bone 80");

        ChapterEventData event22 = new ChapterEventData();
        wordData01 = new ClickWordData("rong_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event22.SetClickWordData("NULL,c55-22", wordData01, "22");

        ChapterEventData event23 = new ChapterEventData();
        event23.SetSinglePersonData("c55-23", "23", string.Empty, "Bone 76");

        ChapterEventData event24 = new ChapterEventData();
        event24.SetSinglePersonData("c55-24", "24", string.Empty, "Bone 7");

        ChapterEventData event25 = new ChapterEventData();
        event25.SetSinglePersonData("c55-25", "25", string.Empty, "Bone 76");

        ChapterEventData event26 = new ChapterEventData();
        event26.SetSinglePersonData("c55-26", "26", string.Empty, "Bone 7");

        ChapterEventData event27 = new ChapterEventData();
        wordData01 = new ClickWordData("na_55_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event27.SetClickWordData("NULL,c55-27", wordData01, "27");

        ChapterEventData event28 = new ChapterEventData();
        event28.SetSinglePersonData("c55-28", "28", string.Empty, "Bone 87");

        ChapterEventData event29 = new ChapterEventData();
        event29.SetSinglePersonData("c55-29", "29", string.Empty, "Bone 79");

        // The list is built only once all events exist, and the Add order defines the step order,
        // beginning with "c55-01" at index 0.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(event01);
        EventDataList.Add(event02);
        EventDataList.Add(event03);
        EventDataList.Add(event04);
        EventDataList.Add(event05);
        EventDataList.Add(event06);
        EventDataList.Add(event07);
        EventDataList.Add(event08);
        EventDataList.Add(event09);
        EventDataList.Add(event10);
        EventDataList.Add(event11);
        EventDataList.Add(event12);
        EventDataList.Add(event13);
        EventDataList.Add(event14);
        EventDataList.Add(event15);
        EventDataList.Add(event16);
        EventDataList.Add(event17);
        EventDataList.Add(event17);
        EventDataList.Add(event18);
        EventDataList.Add(event19);
        EventDataList.Add(event20);
        EventDataList.Add(event21);
        EventDataList.Add(event22);
        EventDataList.Add(event23);
        EventDataList.Add(event24);
        EventDataList.Add(event25);
        EventDataList.Add(event26);
        EventDataList.Add(event27);
        EventDataList.Add(event28);
        EventDataList.Add(event29);
    }
}
