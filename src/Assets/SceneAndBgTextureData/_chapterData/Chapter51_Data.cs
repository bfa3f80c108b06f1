/*
 * Builds the ordered event list for chapter 51 once and hands the same list back on every later
 * call. GetData checks the static EventDataList and calls SetData only while it is null. SetData
 * creates one ChapterEventData per step and configures it through one of three setters:
 * single-person, click-word or aside. It then adds the events in sequence to a new list that it
 * stores in the field. The order in the list is the order of the Add calls, and each entry pairs a
 * key such as "c51-07" with the two-digit label "07".
 */
using System.Collections.Generic;

public class Chapter51_Data
{
    /// <summary>
    /// Shared by every caller, it stays null until the first GetData or SetData call, and SetData
    /// replaces it with a fresh list each time it runs.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Returns the cached list itself rather than a copy, so an Add or Remove made by one caller is
    /// seen by all later callers.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Being public, this can be called directly to rebuild the list; callers that already hold the
    /// old list keep it, because only the static field is reassigned.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data01 = new ChapterEventData();
        // Single-person entries pass the key, the label, an empty third argument and a bone name
        // string; among them only the key, label and bone name vary in this chapter.
        data01.SetSinglePersonData("c51-01", "01", string.Empty, "Bone 16");

        ChapterEventData data02 = new ChapterEventData();
        data02.SetSinglePersonData("c51-02", "02", string.Empty, "Bone 18");

        ChapterEventData data03 = new ChapterEventData();
        data03.SetSinglePersonData("c51-03", "03", string.Empty, "Bone 21");

        ChapterEventData data04 = new ChapterEventData();
        data04.SetSinglePersonData("c51-04", "04", string.Empty, "Bone 19");

        ChapterEventData data05 = new ChapterEventData();
        data05.SetSinglePersonData("c51-05", "05", string.Empty, "Bone 21");

        ChapterEventData data06 = new ChapterEventData();
        // The click-word entries in this chapter differ only in the first constructor argument;
        // the other three strings are the same for each of them.
        ClickWordData wordData01 = new ClickWordData("wei_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Click-word keys carry a "NULL," prefix ahead of the chapter key, unlike the plain keys
        // that the single-person and aside entries take.
        data06.SetClickWordData("NULL,c51-06", wordData01, "06");

        ChapterEventData data07 = new ChapterEventData();
        data07.SetSinglePersonData("c51-07", "07", string.Empty, "Bone 23");

        ChapterEventData data08 = new ChapterEventData();
        // Reassigning wordData01 creates a new object and leaves the one already passed to data06
        // untouched, so each click-word event keeps its own instance.
        wordData01 = new ClickWordData("dan_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data08.SetClickWordData("NULL,c51-08", wordData01, "08");

        ChapterEventData data09 = new ChapterEventData();
        data09.SetSinglePersonData("c51-09", "09", string.Empty, "Bone 48");

        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c51-10", "10", string.Empty, "Bone 48");

        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c51-11", "11", string.Empty, "Bone 21");

        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c51-12", "12", string.Empty, "Bone 17");

        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c51-13", "13", string.Empty, "Bone 48");

        ChapterEventData data14 = new ChapterEventData();
        wordData01 = new ClickWordData("qiu_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data14.SetClickWordData("NULL,c51-14", wordData01, "14");

        ChapterEventData data15 = new ChapterEventData();
        wordData01 = new ClickWordData("jiu_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data15.SetClickWordData("NULL,c51-15", wordData01, "15");

        ChapterEventData data16 = new ChapterEventData();
        data16.SetSinglePersonData("c51-16", "16", string.Empty, "Bone 17");

        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c51-17", "17", string.Empty, "Bone 48");

        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c51-18", "18", string.Empty, "Bone 17");

        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c51-19", "19", string.Empty, "Bone 41");

        ChapterEventData data20 = new ChapterEventData();
        wordData01 = new ClickWordData("bei_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data20.SetClickWordData("NULL,c51-20", wordData01, "20");

        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c51-21", "21", string.Empty, "Bone 55");

        ChapterEventData data22 = new ChapterEventData();
        wordData01 = new ClickWordData("zhong_51_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data22.SetClickWordData("NULL,c51-22", wordData01, "22");

        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c51-23", "23", string.Empty, "Bone 56");

        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c51-24", "24", string.Empty, "Bone 57");

        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c51-25", "25", string.Empty, "Bone 7");

        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c51-26", "26", string.Empty, "Bone 16");

        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c51-27", "27", string.Empty, "Bone 7");

        ChapterEventData data28 = new ChapterEventData();
        data28.SetSinglePersonData("c51-28", "28", string.Empty, "Bone");

        ChapterEventData data29 = new ChapterEventData();
        data29.SetSinglePersonData("c51-29", "29", string.Empty, "Bone 7");

        ChapterEventData data30 = new ChapterEventData();
        // The final step is an aside, which takes only a key and a label and no bone name.
        data30.SetAsideData("c51-30", "30");

        // The list is created only after all thirty events exist and is filled in step order, so
        // index 0 holds "c51-01" and index 29 holds "c51-30".
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(data01);
        EventDataList.Add(data02);
        EventDataList.Add(data03);
        EventDataList.Add(data04);
        EventDataList.Add(data05);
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
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data21);
        EventDataList.Add(data22);
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
        EventDataList.Add(data26);
        EventDataList.Add(data27);
        EventDataList.Add(data28);
        EventDataList.Add(data29);
        EventDataList.Add(data30);
    }
}
