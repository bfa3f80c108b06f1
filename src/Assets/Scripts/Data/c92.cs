/*
 * Defines chapter 92's event sequence, built once and cached in a static list. GetData triggers
 * SetData only while the field is null and otherwise returns the same list object. SetData
 * configures a ChapterEventData for each step through the single-person, click-word or aside
 * setter. It then appends the entries to a new list, whose order is the only ordering callers get.
 */
using System.Collections.Generic;

public class Chapter92_Data
{
    /// <summary>
    /// Null until the first build; after that it points at the list every GetData caller shares.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter92_Data()
	{
	}

	/// <summary>
	/// Lazy accessor: the null check means entries are constructed on first request, not when the
	/// type is first touched.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Calling this directly rebuilds everything and swaps in a new list; references taken earlier
    /// still see the previous objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // The step number appears twice, in the id suffix and in the second argument, and both
        // read 01 here.
        eventData.SetSinglePersonData("c92-01", "01", string.Empty, "Bone 7");

        // cedMenu0 carries step 02, so each variable index is two below its step number, down to
        // cedMenu24 carrying step 26.
        ChapterEventData cedMenu0 = new ChapterEventData();
        cedMenu0.SetSinglePersonData("c92-02", "02", string.Empty, "Bone 11");

        ChapterEventData cedMenu1 = new ChapterEventData();
        cedMenu1.SetSinglePersonData("c92-03", "03", string.Empty, "Bone 7");

        ChapterEventData cedMenu2 = new ChapterEventData();
        cedMenu2.SetSinglePersonData("c92-04", "04", string.Empty, "Bone 12");

        ChapterEventData cedMenu3 = new ChapterEventData();
        // The click-word constructor differs between steps only in its first argument; the other
        // three strings repeat unchanged.
        ClickWordData cwdMenu3 = new ClickWordData("dou_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The text after the comma in the first argument equals this entry's id, and the last
        // argument repeats step 05.
        cedMenu3.SetClickWordData("NULL,c92-05", cwdMenu3, "05");

        ChapterEventData cedMenu4 = new ChapterEventData();
        cedMenu4.SetSinglePersonData("c92-06", "06", string.Empty, "Bone 7");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c92-07", "07", string.Empty, "Bone 33");

        ChapterEventData cedMenu6 = new ChapterEventData();
        ClickWordData cwdMenu6 = new ClickWordData("fu_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu6.SetClickWordData("NULL,c92-08", cwdMenu6, "08");

        ChapterEventData cedMenu7 = new ChapterEventData();
        cedMenu7.SetSinglePersonData("c92-09", "09", string.Empty, "Bone 34");

        ChapterEventData cedMenu8 = new ChapterEventData();
        cedMenu8.SetSinglePersonData("c92-10", "10", string.Empty, "Bone 6");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c92-11", "11", string.Empty, "Bone 16");

        ChapterEventData cedMenu10 = new ChapterEventData();
        ClickWordData cwdMenu10 = new ClickWordData("feng_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu10.SetClickWordData("NULL,c92-12", cwdMenu10, "12");

        ChapterEventData cedMenu11 = new ChapterEventData();
        cedMenu11.SetSinglePersonData("c92-13", "13", string.Empty, "Bone 34");

        ChapterEventData cedMenu12 = new ChapterEventData();
        ClickWordData cwdMenu12 = new ClickWordData("xiang_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu12.SetClickWordData("NULL,c92-14", cwdMenu12, "14");

        ChapterEventData cedMenu13 = new ChapterEventData();
        // Step 15 is the only aside entry in this chapter, taking just an id and a step number.
        cedMenu13.SetAsideData("c92-15", "15");

        ChapterEventData cedMenu14 = new ChapterEventData();
        cedMenu14.SetSinglePersonData("c92-16", "16", string.Empty, "Bone 34");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetSinglePersonData("c92-17", "17", string.Empty, "Bone 36");

        ChapterEventData cedMenu16 = new ChapterEventData();
        ClickWordData cwdMenu16 = new ClickWordData("lu_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu16.SetClickWordData("NULL,c92-18", cwdMenu16, "18");

        ChapterEventData cedMenu17 = new ChapterEventData();
        cedMenu17.SetSinglePersonData("c92-19", "19", string.Empty, "Bone 35");

        ChapterEventData cedMenu18 = new ChapterEventData();
        ClickWordData cwdMenu18 = new ClickWordData("ying_92_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu18.SetClickWordData("NULL,c92-20", cwdMenu18, "20");

        ChapterEventData cedMenu19 = new ChapterEventData();
        cedMenu19.SetSinglePersonData("c92-21", "21", string.Empty, "Bone 11");

        ChapterEventData cedMenu20 = new ChapterEventData();
        cedMenu20.SetSinglePersonData("c92-22", "22", string.Empty, "Bone 36");

        ChapterEventData cedMenu21 = new ChapterEventData();
        // Neighbouring steps reuse the same fourth argument, but each is a separate
        // ChapterEventData instance, so changing one does not affect the others.
        cedMenu21.SetSinglePersonData("c92-23", "23", string.Empty, "Bone 36");

        ChapterEventData cedMenu22 = new ChapterEventData();
        cedMenu22.SetSinglePersonData("c92-24", "24", string.Empty, "Bone 35");

        ChapterEventData cedMenu23 = new ChapterEventData();
        cedMenu23.SetSinglePersonData("c92-25", "25", string.Empty, "Bone 36");

        ChapterEventData cedMenu24 = new ChapterEventData();
        cedMenu24.SetSinglePersonData("c92-26", "26", string.Empty, "Bone 30");

        // A new list is made on every SetData run, so repeated calls never stack entries onto an
        // old list.
        EventDataList = new List<ChapterEventData>();

        // List order comes from this Add sequence alone. The ids are not consulted, so a step
        // added above also needs its Add placed here in order.
        EventDataList.Add(eventData);
        EventDataList.Add(cedMenu0);
        EventDataList.Add(cedMenu1);
        EventDataList.Add(cedMenu2);
        EventDataList.Add(cedMenu3);
        EventDataList.Add(cedMenu4);
        EventDataList.Add(cedMenu5);
        EventDataList.Add(cedMenu6);
        EventDataList.Add(cedMenu7);
        EventDataList.Add(cedMenu8);
        EventDataList.Add(cedMenu9);
        EventDataList.Add(cedMenu10);
        EventDataList.Add(cedMenu11);
        EventDataList.Add(cedMenu12);
        EventDataList.Add(cedMenu13);
        EventDataList.Add(cedMenu14);
        EventDataList.Add(cedMenu15);
        EventDataList.Add(cedMenu16);
        EventDataList.Add(cedMenu17);
        EventDataList.Add(cedMenu18);
        EventDataList.Add(cedMenu19);
        EventDataList.Add(cedMenu20);
        EventDataList.Add(cedMenu21);
        EventDataList.Add(cedMenu22);
        EventDataList.Add(cedMenu23);
        // The final Add places step 26 last; nothing is appended after it.
        EventDataList.Add(cedMenu24);
    }
}
