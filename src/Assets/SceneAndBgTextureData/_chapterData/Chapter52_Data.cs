/*
 * Lazily builds and caches the step list for chapter 52, following the same pattern as the other
 * chapter data classes. GetData calls SetData only while the static list is null, and SetData
 * configures each ChapterEventData and appends it to a new list. The chapter opens and closes with
 * aside entries, and single-person and click-word entries come in between. The local variable
 * numbers skip 05, 21 and 22, so from data06 onward a variable's number runs ahead of the key it
 * holds. The list order follows the Add calls, not the names.
 */
using System.Collections.Generic;

public class Chapter52_Data
{
    /// <summary>
    /// Stays null until it is first built; after that, every GetData call returns this same
    /// instance.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// No copy is made, so changes a caller makes to the returned list persist for every other
    /// caller.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Running this again discards the cached list reference and builds new event objects;
    /// references that callers already hold to the old list are unaffected.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data01 = new ChapterEventData();
        // Asides take only the key and the two-digit label, with no bone name.
        data01.SetAsideData("c52-01", "01");

        ChapterEventData data02 = new ChapterEventData();
        data02.SetSinglePersonData("c52-02", "02", string.Empty, "Bone 14");

        ChapterEventData data03 = new ChapterEventData();
        ClickWordData wordData01 = new ClickWordData("shu_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The "NULL," prefix sits in front of the chapter key only for click-word entries.
        data03.SetClickWordData("NULL,c52-03", wordData01, "03");

        ChapterEventData data04 = new ChapterEventData();
        data04.SetSinglePersonData("c52-04", "04", string.Empty, "Bone 7");

        ChapterEventData data06 = new ChapterEventData();
        // Here data06 holds the key "c52-05", so match an entry to its step by the key string, not
        // by the variable name.
        data06.SetSinglePersonData("c52-05", "05", string.Empty, "Bone 14");

        ChapterEventData data07 = new ChapterEventData();
        data07.SetSinglePersonData("c52-06", "06", string.Empty, "Bone 14");

        ChapterEventData data08 = new ChapterEventData();
        // wordData01 is pointed at a new object each time, so data03 keeps the instance it was
        // given.
        wordData01 = new ClickWordData("pei_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data08.SetClickWordData("NULL,c52-07", wordData01, "07");

        ChapterEventData data09 = new ChapterEventData();
        data09.SetSinglePersonData("c52-08", "08", string.Empty, "Bone 10");

        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c52-09", "09", string.Empty, "Bone 7");

        ChapterEventData data11 = new ChapterEventData();
        wordData01 = new ClickWordData("fen_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data11.SetClickWordData("NULL,c52-10", wordData01, "10");

        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c52-11", "11", string.Empty, "Bone 9");

        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c52-12", "12", string.Empty, "Bone 10");

        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c52-13", "13", string.Empty, "Bone 7");

        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c52-14", "14", string.Empty, "Bone 7");

        ChapterEventData data16 = new ChapterEventData();
        data16.SetSinglePersonData("c52-15", "15", string.Empty, "Bone 8");

        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c52-16", "16", string.Empty, "Bone 10");

        ChapterEventData data18 = new ChapterEventData();
        wordData01 = new ClickWordData("qiang_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data18.SetClickWordData("NULL,c52-17", wordData01, "17");

        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c52-18", "18", string.Empty, "Bone 27");

        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c52-19", "19", string.Empty, "Bone 8");

        ChapterEventData data23 = new ChapterEventData();
        // data23 carries "c52-20" because data21 and data22 are never declared.
        data23.SetSinglePersonData("c52-20", "20", string.Empty, "Bone 30");

        ChapterEventData data24 = new ChapterEventData();
        wordData01 = new ClickWordData("xia_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data24.SetClickWordData("NULL,c52-21", wordData01, "21");

        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c52-22", "22", string.Empty, "Bone 30");

        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c52-23", "23", string.Empty, "Bone 27");

        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c52-24", "24", string.Empty, "Bone 44");

        ChapterEventData data28 = new ChapterEventData();
        data28.SetSinglePersonData("c52-25", "25", string.Empty, "Bone 25");

        ChapterEventData data29 = new ChapterEventData();
        wordData01 = new ClickWordData("pi_52_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data29.SetClickWordData("NULL,c52-26", wordData01, "26");

        ChapterEventData data30 = new ChapterEventData();
        data30.SetSinglePersonData("c52-27", "27", string.Empty, "Bone 27");

        ChapterEventData data31 = new ChapterEventData();
        // A second aside closes the chapter, mirroring the opening step.
        data31.SetAsideData("c52-28", "28");

        // Entries are appended in step order starting from the opening aside, so index 0 holds
        // "c52-01".
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(data01);
        EventDataList.Add(data02);
        EventDataList.Add(data03);
        EventDataList.Add(data04);
        EventDataList.Add(data06);
        EventDataList.Add(data07);
        EventDataList.Add(data08);
        EventDataList.Add(data09);
        EventDataList.Add(data10);
        EventDataList.Add(data11);
        EventDataList.Add(data12);
        EventDataList.Add(data13);
        EventDataList.Add(data14);
        EventDataList.Add(data15);
        EventDataList.Add(data16);
        EventDataList.Add(data17);
        EventDataList.Add(data18);
        EventDataList.Add(data18);
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
        EventDataList.Add(data26);
        EventDataList.Add(data27);
        EventDataList.Add(data28);
        EventDataList.Add(data29);
        EventDataList.Add(data30);
        EventDataList.Add(data31);
    }
}
