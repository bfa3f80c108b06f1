/*
 * Builds and caches the ordered list of ChapterEventData entries keyed c67-01 to c67-26. GetData
 * is the way in. While the static field is still null, it calls SetData. SetData makes one
 * ChapterEventData per entry and fills each through one of three setters. It then stores a new
 * list and appends the entries to it. Later GetData calls hand back that same list object, so all
 * callers share it. Calling SetData directly rebuilds every entry and swaps in a new list.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter67_Data
{

    /// <summary>
    /// The list is static, so one copy is shared across the program. Null means it has not been
    /// built yet. Nothing in this class sets it back to null, so once built it stays.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public static List<ChapterEventData> GetData()
    {
        // The build is lazy: entries are created only when first requested. This branch is skipped
        // once SetData has stored a list.
        if (EventDataList == null)
        {
            SetData();
        }
        // Returns the cached reference, not a copy. A caller that adds, removes or reorders
        // entries changes what every later caller gets.
        return EventDataList;
    }



    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {

        // Each entry is a fresh ChapterEventData filled by one setter. The first argument is the
        // entry key: c67- followed by the two-digit number that also appears in the variable name.
        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        // In every SetSinglePersonData call of this chapter, the third argument is empty and the
        // last has the form Bone plus a number. Here the second argument repeats the number from
        // the key.
        ChapterEventData_01.SetSinglePersonData("c67-01", "01", "", "Bone 7");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        ChapterEventData_02.SetSinglePersonData("c67-02", "02", "", "Bone 15");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        // ClickWordData takes four strings, and the last packs four comma-separated numbers into
        // one string. All six click entries in this chapter pass the same last three arguments, so
        // only the first one tells them apart.
        ClickWordData clickWordData3 = new ClickWordData("nu_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument joins two parts with a comma: the literal NULL, then this entry's own
        // key. The last argument repeats the entry number.
        ChapterEventData_03.SetClickWordData("NULL,c67-03", clickWordData3, "03");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        // Several entries share a last argument (Bone 7 here and in entries 01, 17, 23 and 26),
        // yet each still gets its own object.
        ChapterEventData_04.SetSinglePersonData("c67-04", "04", "", "Bone 7");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c67-05", "05", "", "Bone 8");

        ChapterEventData ChapterEventData_06 = new ChapterEventData();
        ClickWordData clickWordData6 = new ClickWordData("zuo_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_06.SetClickWordData("NULL,c67-06", clickWordData6, "06");

        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        ChapterEventData_07.SetSinglePersonData("c67-07", "07", "", "Bone 8");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        ChapterEventData_08.SetSinglePersonData("c67-08", "08", "", "Bone 11");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c67-09", "09", "", "Bone 11");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        // SetAsideData takes only the key and the entry number. Entry 10 is the only one built
        // this way in this chapter.
        ChapterEventData_10.SetAsideData("c67-10", "10");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        ChapterEventData_11.SetSinglePersonData("c67-11", "11", "", "Bone 8");

        ChapterEventData ChapterEventData_12 = new ChapterEventData();
        ClickWordData clickWordData12 = new ClickWordData("xian_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_12.SetClickWordData("NULL,c67-12", clickWordData12, "12");

        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        ChapterEventData_13.SetSinglePersonData("c67-13", "13", "", "Bone 13");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ClickWordData clickWordData14 = new ClickWordData("li_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_14.SetClickWordData("NULL,c67-14", clickWordData14, "14");

        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        ChapterEventData_15.SetSinglePersonData("c67-15", "15", "", "Bone 38");

        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ClickWordData clickWordData16 = new ClickWordData("dong_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_16.SetClickWordData("NULL,c67-16", clickWordData16, "16");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ChapterEventData_17.SetSinglePersonData("c67-17", "17", "", "Bone 7");

        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetSinglePersonData("c67-18", "181", "", "Bone 15");

        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ChapterEventData_19.SetSinglePersonData("c67-19", "19", "", "Bone 13");

        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        ChapterEventData_20.SetSinglePersonData("c67-20", "20", "", "Bone 6");

        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        ClickWordData clickWordData21 = new ClickWordData("bang_67_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_21.SetClickWordData("NULL,c67-21", clickWordData21, "21");

        ChapterEventData ChapterEventData_22 = new ChapterEventData();
        ChapterEventData_22.SetSinglePersonData("c67-22", "22", "", "Bone 52");

        ChapterEventData ChapterEventData_23 = new ChapterEventData();
        ChapterEventData_23.SetSinglePersonData("c67-23", "23", "", "Bone 7");

        ChapterEventData ChapterEventData_24 = new ChapterEventData();
        ChapterEventData_24.SetSinglePersonData("c67-24", "24", "", "Bone 45");

        ChapterEventData ChapterEventData_25 = new ChapterEventData();
        ChapterEventData_25.SetSinglePersonData("c67-25", "25", "", "Bone 27");

        ChapterEventData ChapterEventData_26 = new ChapterEventData();
        ChapterEventData_26.SetSinglePersonData("c67-26", "26", "", "Bone 7");


        // The list is made only after every entry above exists. The field is reassigned rather
        // than cleared, so a caller still holding the list from an earlier SetData call keeps the
        // old entries.
        EventDataList = new List<ChapterEventData>();

        // Index follows the order of the Add calls: _01 goes to index 0, _02 to index 1, and so on
        // up to _17 at index 16. Moving or dropping an Add shifts every entry after it.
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
        EventDataList.Add(ChapterEventData_17);

        EventDataList.Add(ChapterEventData_18);

        EventDataList.Add(ChapterEventData_19);

        EventDataList.Add(ChapterEventData_20);

        EventDataList.Add(ChapterEventData_21);
        EventDataList.Add(ChapterEventData_22);
        EventDataList.Add(ChapterEventData_23);
        EventDataList.Add(ChapterEventData_24);
        EventDataList.Add(ChapterEventData_25);
        // ChapterEventData_26 is appended last, so it is the final element of the list GetData
        // returns.
        EventDataList.Add(ChapterEventData_26);
    }
}
