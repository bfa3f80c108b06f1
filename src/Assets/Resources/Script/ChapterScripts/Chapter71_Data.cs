/*
 * Supplies the entries keyed c71-01 to c71-22 as a static list that GetData builds on first use
 * and then reuses. While the field is null, GetData runs SetData. SetData creates each
 * ChapterEventData and fills it with SetSinglePersonData or SetClickWordData. It then assigns a
 * new list and appends the entries in order. All later callers receive that same list object.
 */
using UnityEngine;
using System.Collections.Generic;
public class Chapter71_Data
{
	
	/// <summary>
	/// One list for the whole program, null until SetData first stores one.
	/// </summary>
	private static List<ChapterEventData> EventDataList = null;
	
	/// <summary>
	/// Gets the data.
	/// </summary>
	/// <returns>The data.</returns>
	public static List<ChapterEventData> GetData()
	{
		// The build is deferred and skipped once a list exists.
		if (EventDataList == null)
		{
			SetData();
		}
		// Returns the shared reference rather than a copy, so changes by any caller persist.
		return EventDataList;
	}

    /// <summary>
    /// Sets the data.
    /// </summary>
    public static void SetData()
    {
        // Every entry is a new object keyed c71- plus its two-digit number, and the second
        // argument repeats that number. No entry in this chapter uses SetAsideData.
        ChapterEventData ChapterEventData_01 = new ChapterEventData();
        // The third argument is empty in every single-person entry here, and the last always has
        // the form Bone plus a number.
        ChapterEventData_01.SetSinglePersonData("c71-01", "01", "", "Bone 7");

        ChapterEventData ChapterEventData_02 = new ChapterEventData();
        ChapterEventData_02.SetSinglePersonData("c71-02", "02", "", "Bone 14");

        ChapterEventData ChapterEventData_03 = new ChapterEventData();
        ChapterEventData_03.SetSinglePersonData("c71-03", "03", "", "Bone 12");

        ChapterEventData ChapterEventData_04 = new ChapterEventData();
        ChapterEventData_04.SetSinglePersonData("c71-04", "04", "", "Bone 14");

        ChapterEventData ChapterEventData_05 = new ChapterEventData();
        ChapterEventData_05.SetSinglePersonData("c71-05", "05", "", "Bone 15");

        ChapterEventData ChapterEventData_06 = new ChapterEventData();
        ChapterEventData_06.SetSinglePersonData("c71-06", "06", "", "Bone 14");

        ChapterEventData ChapterEventData_07 = new ChapterEventData();
        // Entries 02, 04, 06, 07, 15 and 20 share the last argument Bone 14, but each is still its
        // own object.
        ChapterEventData_07.SetSinglePersonData("c71-07", "07", "", "Bone 14");

        ChapterEventData ChapterEventData_08 = new ChapterEventData();
        // All six click entries here share the last three ClickWordData arguments, with the fourth
        // being one string of four comma-separated numbers. Only the first argument differs.
        ClickWordData clickWordData8 = new ClickWordData("dai_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // NULL and the entry key are joined by a comma; the last argument is the entry number 08.
        ChapterEventData_08.SetClickWordData("NULL,c71-08", clickWordData8, "08");

        ChapterEventData ChapterEventData_09 = new ChapterEventData();
        ChapterEventData_09.SetSinglePersonData("c71-09", "09", "", "Bone 11");

        ChapterEventData ChapterEventData_10 = new ChapterEventData();
        ChapterEventData_10.SetSinglePersonData("c71-10", "10", "", "Bone 7");

        ChapterEventData ChapterEventData_11 = new ChapterEventData();
        ChapterEventData_11.SetSinglePersonData("c71-11", "11", "", "Bone 11");

        ChapterEventData ChapterEventData_12 = new ChapterEventData();
        ClickWordData clickWordData12 = new ClickWordData("si_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_12.SetClickWordData("NULL,c71-12", clickWordData12, "12");

        ChapterEventData ChapterEventData_13 = new ChapterEventData();
        ChapterEventData_13.SetSinglePersonData("c71-13", "13", "", "Bone 13");

        ChapterEventData ChapterEventData_14 = new ChapterEventData();
        ClickWordData clickWordData14 = new ClickWordData("shou_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_14.SetClickWordData("NULL,c71-14", clickWordData14, "14");

        ChapterEventData ChapterEventData_15 = new ChapterEventData();
        ChapterEventData_15.SetSinglePersonData("c71-15", "15", "", "Bone 14");

        ChapterEventData ChapterEventData_16 = new ChapterEventData();
        ClickWordData clickWordData16 = new ClickWordData("shan_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_16.SetClickWordData("NULL,c71-16", clickWordData16, "16");

        ChapterEventData ChapterEventData_17 = new ChapterEventData();
        ClickWordData clickWordData17 = new ClickWordData("liang_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Entries 16 and 17 are consecutive click entries, each with its own ClickWordData.
        ChapterEventData_17.SetClickWordData("NULL,c71-17", clickWordData17, "17");

        ChapterEventData ChapterEventData_18 = new ChapterEventData();
        ChapterEventData_18.SetSinglePersonData("c71-18", "18", "", "Bone 6");

        ChapterEventData ChapterEventData_19 = new ChapterEventData();
        ClickWordData clickWordData19 = new ClickWordData("yu_71_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        ChapterEventData_19.SetClickWordData("NULL,c71-19", clickWordData19, "19");

        ChapterEventData ChapterEventData_20 = new ChapterEventData();
        ChapterEventData_20.SetSinglePersonData("c71-20", "20", "", "Bone 14");

        ChapterEventData ChapterEventData_21 = new ChapterEventData();
        ChapterEventData_21.SetSinglePersonData("c71-21", "21", "", "Bone 22");

        ChapterEventData ChapterEventData_22 = new ChapterEventData();
        ChapterEventData_22.SetSinglePersonData("c71-22", "22", "", "Bone 22");



        // The field is reassigned, not cleared: a new SetData run builds a new list, and callers
        // holding the old one keep the old entries.
        EventDataList = new List<ChapterEventData>();

        // Index follows Add order, so _01 is at index 0 and _16 at index 15. Moving or dropping an
        // Add shifts everything after it.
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
        // ChapterEventData_22 is appended last and ends the list GetData returns.
        EventDataList.Add(ChapterEventData_22);
    }
}
