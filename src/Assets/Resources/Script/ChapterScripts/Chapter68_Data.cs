/*
 * Lazily builds the list of ChapterEventData entries keyed c68-01 to c68-23 and keeps it in a
 * static field. The first GetData call finds the field null and runs SetData. SetData creates each
 * entry and fills it with SetSinglePersonData or SetClickWordData. It then assigns a new list and
 * appends the entries in numeric order. After that, GetData returns the same list object to every
 * caller.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter68_Data
{

    /// <summary>
    /// Null until the first build; GetData relies on that null to decide whether SetData must run.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public static List<ChapterEventData> GetData()
    {
        // Only a call made while no list has been stored pays for building the entries.
        if (EventDataList == null)
        {
            SetData();
        }
        // The caller receives the shared list itself, so edits to it persist for later callers.
        return EventDataList;
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {
        // No entry here uses SetAsideData. Every entry is either a single-person entry or a
        // click-word entry, and each gets a new object.
        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        ChapterEventData_01.SetSinglePersonData("c68-01", "01", "", "Bone 7");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        // This uses the same four-string ClickWordData as the other click entries in this chapter,
        // differing only in the first argument. The fourth argument is one string holding four
        // comma-separated numbers.
        ClickWordData clickWordData2 = new ClickWordData("pao_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument pairs the literal NULL with this entry's key, separated by a comma.
        // The last argument repeats the entry number 02.
        ChapterEventData_02.SetClickWordData("NULL,c68-02", clickWordData2, "02");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        ChapterEventData_03.SetSinglePersonData("c68-03", "03", "", "Bone 15");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        ChapterEventData_04.SetSinglePersonData("c68-04", "04", "", "Bone 14");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c68-05", "05", "", "Bone 8");

        ChapterEventData ChapterEventData_06 = new ChapterEventData();
        ChapterEventData_06.SetSinglePersonData("c68-06", "06", "", "Bone 14");

        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        ClickWordData clickWordData7 = new ClickWordData("ben_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_07.SetClickWordData("NULL,c68-07", clickWordData7, "07");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        ChapterEventData_08.SetSinglePersonData("c68-08", "08", "", "Bone 7");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c68-09", "09", "", "Bone 11");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        ClickWordData clickWordData10 = new ClickWordData("xi_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_10.SetClickWordData("NULL,c68-10", clickWordData10, "10");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        // Entries 10 and 11 are consecutive click-word entries, each with its own ClickWordData
        // object rather than a shared one.
        ClickWordData clickWordData11 = new ClickWordData("huan_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_11.SetClickWordData("NULL,c68-11", clickWordData11, "11");

        ChapterEventData ChapterEventData_12 = new ChapterEventData();
        // The last string varies between entries (Bone 22 here) and is passed through unchanged.
        // The third argument is empty in every single-person entry of this chapter.
        ChapterEventData_12.SetSinglePersonData("c68-12", "12", "", "Bone 22");

        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        ChapterEventData_13.SetSinglePersonData("c68-13", "13", "", "Bone 7");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ChapterEventData_14.SetSinglePersonData("c68-14", "14", "", "Bone 8");


        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        ChapterEventData_15.SetSinglePersonData("c68-15", "15", "", "Bone 14");


        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ChapterEventData_16.SetSinglePersonData("c68-16", "16", "", "Bone 13");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ClickWordData clickWordData17 = new ClickWordData("xiang_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_17.SetClickWordData("NULL,c68-17", clickWordData17, "17");


        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetSinglePersonData("c68-18", "18", "", "Bone 13");


        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ClickWordData clickWordData19 = new ClickWordData("qin_68_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_19.SetClickWordData("NULL,c68-19", clickWordData19, "19");

        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        ChapterEventData_20.SetSinglePersonData("c68-20", "20", "", "Bone 7");

        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        ChapterEventData_21.SetSinglePersonData("c68-21", "21", "", "Bone 12");

        ChapterEventData ChapterEventData_22 = new ChapterEventData();
        ChapterEventData_22.SetSinglePersonData("c68-22", "22", "", "Bone 38");

        ChapterEventData ChapterEventData_23 = new ChapterEventData();
        ChapterEventData_23.SetSinglePersonData("c68-23", "23", "", "Bone 38");

        // The list is created after all entries exist and is assigned to the field before the Add
        // calls. Each SetData run makes a fresh list, so earlier references keep the old contents.
        EventDataList = new List<ChapterEventData>();

        // Each entry is added once in numeric order, so ChapterEventData_n ends up at index n
        // minus 1. For example, _07 sits at index 6.
        EventDataList.Add(ChapterEventData_01);

        EventDataList.Add(ChapterEventData_02);

        EventDataList.Add(ChapterEventData_03);

        EventDataList.Add(ChapterEventData_04);

        EventDataList.Add(ChapterEventData_05);

        EventDataList.Add(ChapterEventData_06);

        EventDataList.Add(ChapterEventData_07);

        EventDataList.Add(ChapterEventData_08);

        EventDataList.Add(ChapterEventData_09);

        EventDataList.Add(ChapterEventData_10);

        EventDataList.Add(ChapterEventData_11);

        EventDataList.Add(ChapterEventData_12);

        EventDataList.Add(ChapterEventData_13);

        EventDataList.Add(ChapterEventData_14);

        EventDataList.Add(ChapterEventData_15);

        EventDataList.Add(ChapterEventData_16);

        EventDataList.Add(ChapterEventData_17);

        EventDataList.Add(ChapterEventData_18);

        EventDataList.Add(ChapterEventData_19);

        EventDataList.Add(ChapterEventData_20);

        EventDataList.Add(ChapterEventData_21);
        EventDataList.Add(ChapterEventData_22);
        // This is the last Add: _23 is at index 22, and the list holds 23 elements once SetData
        // returns.
        EventDataList.Add(ChapterEventData_23);

    }
}
