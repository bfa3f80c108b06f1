/*
 * Provides the entries keyed c70-01 to c70-22 as a list built once on demand and then cached.
 * GetData calls SetData while the static field is null. SetData makes each ChapterEventData and
 * fills it via SetSinglePersonData, SetClickWordData or SetAsideData. It then assigns a new list
 * and appends the entries in the order written. Every later GetData call returns that same list.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter70_Data
{

    /// <summary>
    /// Static and initially null; the null is what tells GetData the list still has to be built.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns>The data.</returns>
    public static List<ChapterEventData> GetData()
    {
        // The entries are created only on the first request, not when the class is first touched.
        if (EventDataList == null)
        {
            SetData();
        }
        // Returns the cached list by reference, so edits by one caller remain for the rest.
        return EventDataList;
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {
        // Each entry is a new object. The key is c70- plus the two-digit number, and the second
        // argument repeats that number.
        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        ChapterEventData_01.SetSinglePersonData("c70-01", "01", "", "Bone 11");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        ChapterEventData_02.SetSinglePersonData("c70-02", "02", "", "Bone 7");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        ChapterEventData_03.SetSinglePersonData("c70-03", "03", "", "MOW");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        // Entries 04, 05 and 06 all pass yanglidaxian as the last argument, yet each is a separate
        // object with its own key.
        ChapterEventData_04.SetSinglePersonData("c70-04", "04", "", "yanglidaxian");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c70-05", "05", "", "yanglidaxian");

        ChapterEventData ChapterEventData_06 = new ChapterEventData();
        ChapterEventData_06.SetSinglePersonData("c70-06", "06", "", "yanglidaxian");

        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        // Every click entry in this chapter passes the same last three ClickWordData arguments.
        // The fourth is a single string of four comma-separated numbers.
        ClickWordData clickWordData7 = new ClickWordData("sheng_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument pairs NULL with the entry key. Entries 07 and 08 are consecutive
        // click entries with separate ClickWordData objects.
        ChapterEventData_07.SetClickWordData("NULL,c70-07", clickWordData7, "07");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        ClickWordData clickWordData8 = new ClickWordData("ti_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_08.SetClickWordData("NULL,c70-08", clickWordData8, "08");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c70-09", "09", "", "BAJIE1");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        ClickWordData clickWordData10 = new ClickWordData("guai_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_10.SetClickWordData("NULL,c70-10", clickWordData10, "10");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        ChapterEventData_11.SetSinglePersonData("c70-11", "11", "", "Bone 48");

        ChapterEventData ChapterEventData_12 = new ChapterEventData();
        ChapterEventData_12.SetSinglePersonData("c70-12", "12", "", "BAJIE1");

        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        // The last argument here, tshen_huangz, is passed through as written, like MOW, BAJIE1 and
        // yanglidaxian elsewhere in this chapter.
        ChapterEventData_13.SetSinglePersonData("c70-13", "13", "", "tshen_huangz");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ClickWordData clickWordData14 = new ClickWordData("qi_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_14.SetClickWordData("NULL,c70-14", clickWordData14, "14");

        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        ChapterEventData_15.SetSinglePersonData("c70-15", "15", "", "Bone 67");

        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ClickWordData clickWordData16 = new ClickWordData("kuai_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_16.SetClickWordData("NULL,c70-16", clickWordData16, "16");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ChapterEventData_17.SetSinglePersonData("c70-17", "17", "", "Bone 68");

        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetSinglePersonData("c70-18", "18", "", "Bone 12");

        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ClickWordData clickWordData19 = new ClickWordData("man_70_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_19.SetClickWordData("NULL,c70-19", clickWordData19, "19");

        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        // SetAsideData takes just the key and the number. Entries 20 and 22 are the only ones
        // built this way here.
        ChapterEventData_20.SetAsideData("c70-20", "20");

        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        ChapterEventData_21.SetSinglePersonData("c70-21", "21", "", "Bone 67");


        ChapterEventData ChapterEventData_22 = new ChapterEventData();
        ChapterEventData_22.SetAsideData("c70-22", "22");

        // Each SetData run makes a fresh list; a caller holding an earlier list does not see the
        // rebuild.
        EventDataList = new List<ChapterEventData>();

        // Indices follow the Add order: _01 at 0, _02 at 1, through _16 at 15. Moving an Add
        // shifts every entry after it.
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
        // The aside entry _22 is appended last, so it is the final element returned by GetData.
        EventDataList.Add(ChapterEventData_22);
    }
}
