/*
 * Supplies the chapter 54 event sequence, which is built on the first GetData call and cached in a
 * static list after that. SetData creates one ChapterEventData per step. Each is configured either
 * as a single-person entry with a bone name string or as a click-word entry carrying a newly made
 * ClickWordData. SetData then appends the events in step order to a new list and assigns that list
 * to the field. Steps run from "c54-01" to "c54-34" with matching two-digit labels, and there is
 * no aside entry.
 */
using System.Collections.Generic;

public class Chapter54_Data
{
    /// <summary>
    /// Null until the first build; GetData uses that null check alone to decide whether to run
    /// SetData.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// The returned list is the cached object itself, so any caller's edits to it are visible on
    /// every later call.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// A direct call rebuilds every event and swaps the field to a new list, while lists handed out
    /// earlier keep their old contents.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData event01 = new ChapterEventData();
        // Single-person steps pass the key, the label, an empty third argument and the bone name,
        // and every such step in this chapter uses the empty string.
        event01.SetSinglePersonData("c54-01", "01", string.Empty, "Bone 9");

        ChapterEventData event02 = new ChapterEventData();
        event02.SetSinglePersonData("c54-02", "02", string.Empty, "Bone 3");

        ChapterEventData event03 = new ChapterEventData();
        event03.SetSinglePersonData("c54-03", "03", string.Empty, "Bone 10");

        ChapterEventData event04 = new ChapterEventData();
        event04.SetSinglePersonData("c54-04", "04", string.Empty, "Bone 75");

        ChapterEventData event05 = new ChapterEventData();
        // Click-word steps share the last three constructor arguments and differ only in the
        // first.
        ClickWordData wordData01 = new ClickWordData("huang_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The "NULL," prefix is added only to click-word keys; single-person keys use the bare
        // chapter key.
        event05.SetClickWordData("NULL,c54-05", wordData01, "05");

        ChapterEventData event06 = new ChapterEventData();
        event06.SetSinglePersonData("c54-06", "06", string.Empty, "Bone 79");

        ChapterEventData event07 = new ChapterEventData();
        event07.SetSinglePersonData("c54-07", "07", string.Empty, "Bone 79");

        ChapterEventData event08 = new ChapterEventData();
        event08.SetSinglePersonData("c54-08", "08", string.Empty, "Bone 79");

        ChapterEventData event09 = new ChapterEventData();
        event09.SetSinglePersonData("c54-09", "09", string.Empty, "Bone 77");

        ChapterEventData event10 = new ChapterEventData();
        // A new ClickWordData replaces the local reference, while event05 still holds its own
        // earlier instance.
        wordData01 = new ClickWordData("dai_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event10.SetClickWordData("NULL,c54-10", wordData01, "10");

        ChapterEventData event11 = new ChapterEventData();
        event11.SetSinglePersonData("c54-11", "11", string.Empty, "Bone 74");

        ChapterEventData event12 = new ChapterEventData();
        event12.SetSinglePersonData("c54-12", "12", string.Empty, "Bone 74");

        ChapterEventData event13 = new ChapterEventData();
        event13.SetSinglePersonData("c54-13", "13", string.Empty, "Bone 78");

        ChapterEventData event14 = new ChapterEventData();
        event14.SetSinglePersonData("c54-14", "14", string.Empty, "Bone 7");

        ChapterEventData event15 = new ChapterEventData();
        event15.SetSinglePersonData("c54-15", "15", string.Empty, "Bone 9");

        ChapterEventData event16 = new ChapterEventData();
        event16.SetSinglePersonData("c54-16", "16", string.Empty, "Bone 7");

        ChapterEventData event17 = new ChapterEventData();
        wordData01 = new ClickWordData("yuan_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event17.SetClickWordData("NULL,c54-17", wordData01, "17");

        ChapterEventData event18 = new ChapterEventData();
        event18.SetSinglePersonData("c54-18", "18", string.Empty, "Bone 7");

        // No event19 variable exists, so from event20 onward each name is one ahead of the key it
        // holds; key "c54-19" lives in event20.
        ChapterEventData event20 = new ChapterEventData();
        event20.SetSinglePersonData("c54-19", "19", string.Empty, "Bone 11");

        ChapterEventData event21 = new ChapterEventData();
        event21.SetSinglePersonData("c54-20", "20", string.Empty, "Bone 76");

        ChapterEventData event22 = new ChapterEventData();
        wordData01 = new ClickWordData("jin_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event22.SetClickWordData("NULL,c54-21", wordData01, "21");

        ChapterEventData event23 = new ChapterEventData();
        event23.SetSinglePersonData("c54-22", "22", string.Empty, "Bone 20");

        ChapterEventData event24 = new ChapterEventData();
        event24.SetSinglePersonData("c54-23", "23", string.Empty, "Bone 3");

        ChapterEventData event25 = new ChapterEventData();
        wordData01 = new ClickWordData("lao_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event25.SetClickWordData("NULL,c54-24", wordData01, "24");

        ChapterEventData event26 = new ChapterEventData();
        event26.SetSinglePersonData("c54-25", "25", string.Empty, "Bone 75");

        ChapterEventData event27 = new ChapterEventData();
        event27.SetSinglePersonData("c54-26", "26", string.Empty, "Bone 3");

        ChapterEventData event28 = new ChapterEventData();
        event28.SetSinglePersonData("c54-27", "27", string.Empty, "Bone 82");

        ChapterEventData event29 = new ChapterEventData();
        event29.SetSinglePersonData("c54-28", "28", string.Empty, "Bone 10");

        ChapterEventData event30 = new ChapterEventData();
        event30.SetSinglePersonData("c54-29", "29", string.Empty, "Bone 28");

        ChapterEventData event31 = new ChapterEventData();
        event31.SetSinglePersonData("c54-30", "30", string.Empty, "Bone 8");

        ChapterEventData event32 = new ChapterEventData();
        event32.SetSinglePersonData("c54-31", "31", string.Empty, "Bone 30");

        ChapterEventData event33 = new ChapterEventData();
        event33.SetSinglePersonData("c54-32", "32", string.Empty, "Bone 44");

        ChapterEventData event34 = new ChapterEventData();
        // This is the last click-word step, with key "c54-33" and label "33".
        wordData01 = new ClickWordData("shu_54_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event34.SetClickWordData("NULL,c54-33", wordData01, "33");

        ChapterEventData event35 = new ChapterEventData();
        // The final step is a single-person entry with key "c54-34".
        event35.SetSinglePersonData("c54-34", "34", string.Empty, "Bone 20");

        // The list is only filled after every event is built, and the Add order alone fixes the
        // step order, with "c54-01" at index 0.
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
        EventDataList.Add(event30);
        EventDataList.Add(event31);
        EventDataList.Add(event32);
        EventDataList.Add(event33);
        EventDataList.Add(event34);
        EventDataList.Add(event35);
    }
}
