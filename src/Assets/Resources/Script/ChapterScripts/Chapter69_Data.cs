/*
 * Holds the entries keyed c69-01 to c69-23 in a static list that is built on demand. GetData calls
 * SetData while the field is null. SetData creates each ChapterEventData and fills it through
 * SetSinglePersonData, SetAsideData or SetClickWordData. It then assigns a new list and appends
 * the entries in the order of the Add calls. Later GetData calls return that stored list
 * unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter69_Data
{

    /// <summary>
    /// One list for the whole program, null only before the first build.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public static List<ChapterEventData> GetData()
    {
        // Building is deferred to the first request; once a list is stored, this check skips
        // SetData.
        if (EventDataList == null)
        {
            SetData();
        }

        // Returns the stored reference, so every caller works on the same list.
        return EventDataList;
    }



    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {

        // Each entry is a fresh object. The key argument is c69- plus the two-digit entry number,
        // and the second argument repeats that number.
        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        ChapterEventData_01.SetSinglePersonData("c69-01", "01", "", "Bone 38");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        // The last argument need not be Bone plus a number: entries 02 and 04 pass MOW, 08 passes
        // BAJIE1 and 16 passes longn. Each is passed through exactly as written.
        ChapterEventData_02.SetSinglePersonData("c69-02", "02", "", "MOW");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        // As with every click entry here, ClickWordData gets four strings, with the fourth holding
        // four comma-separated numbers. Only the first string differs from one click entry to the
        // next.
        ClickWordData clickWordData3 = new ClickWordData("ya_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is NULL and the entry key joined by a comma; the last argument is the
        // entry number.
        ChapterEventData_03.SetClickWordData("NULL,c69-03", clickWordData3, "03");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        ChapterEventData_04.SetSinglePersonData("c69-04", "04", "", "MOW");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c69-05", "05", "", "Bone 52");

        ChapterEventData ChapterEventData_06 = new ChapterEventData();
        ClickWordData clickWordData6 = new ClickWordData("zhan_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_06.SetClickWordData("NULL,c69-06", clickWordData6, "06");

        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        ChapterEventData_07.SetSinglePersonData("c69-07", "07", "", "Bone 52");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        ChapterEventData_08.SetSinglePersonData("c69-08", "08", "", "BAJIE1");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c69-09", "09", "", "Bone 16");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        ClickWordData clickWordData10 = new ClickWordData("jiu_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_10.SetClickWordData("NULL,c69-10", clickWordData10, "10");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        ChapterEventData_11.SetSinglePersonData("c69-11", "11", "", "Bone 31");

        ChapterEventData ChapterEventData_12 = new ChapterEventData();
        ChapterEventData_12.SetSinglePersonData("c69-12", "12", "", "Bone 62");

        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        ClickWordData clickWordData13 = new ClickWordData("sheng_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_13.SetClickWordData("NULL,c69-13", clickWordData13, "13");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ChapterEventData_14.SetSinglePersonData("c69-14", "14", "", "Bone 44");


        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        // SetAsideData gets only the key and the number. Entries 15 and 18 are the two built this
        // way in this chapter.
        ChapterEventData_15.SetAsideData("c69-15", "15");


        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ChapterEventData_16.SetSinglePersonData("c69-16", "16", "", "longn");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ChapterEventData_17.SetSinglePersonData("c69-17", "17", "", "Bone 44");

        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetAsideData("c69-18", "18");


        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ChapterEventData_19.SetSinglePersonData("c69-19", "19", "", "Bone 25");

        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        ClickWordData clickWordData20 = new ClickWordData("shi_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_20.SetClickWordData("NULL,c69-20", clickWordData20, "20");

        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        // Entries 20 and 21 are back-to-back click entries with separate ClickWordData objects.
        ClickWordData clickWordData21 = new ClickWordData("bing_69_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_21.SetClickWordData("NULL,c69-21", clickWordData21, "21");

        ChapterEventData ChapterEventData_22 = new ChapterEventData();
        ChapterEventData_22.SetSinglePersonData("c69-22", "22", "", "Bone 6");

        ChapterEventData ChapterEventData_23 = new ChapterEventData();
        ChapterEventData_23.SetSinglePersonData("c69-23", "23", "", "Bone 6");

        // Reassigning the field gives each SetData run a new list; callers holding an older one
        // are not updated.
        EventDataList = new List<ChapterEventData>();

        // List order is the order of these calls: _01 lands at index 0 and each following Add
        // takes the next index, so _16 is at index 15.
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
        // Final Add: _23 is the last element of the returned list.
        EventDataList.Add(ChapterEventData_23);

    }
}
