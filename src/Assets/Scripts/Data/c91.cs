/*
 * Holds chapter 91's event entries in a static list that is built on first request and reused
 * afterwards. GetData checks the field and calls SetData only while it is still null. SetData
 * configures each step as a single-person, click-word or aside entry, then fills a new list in
 * call order, which is the order consumers receive.
 */
using System.Collections.Generic;

public class Chapter91_Data
{
    /// <summary>
    /// Shared by every caller for the life of the static class; null means not yet built.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter91_Data()
	{
	}

	/// <summary>
	/// Returns the cached list once it exists. The first call pays the cost of constructing every
	/// entry.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Rebuilds from scratch whenever it is called, replacing the field with a new list of new
    /// objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // The id suffix and the second argument carry the same step number, here 01.
        eventData.SetSinglePersonData("c91-01", "01", string.Empty, "Bone 11");

        // Numbering of the variables starts at zero here, so each cedMenu index is two less than
        // its step: cedMenu0 is step 02 and cedMenu20 is step 22.
        ChapterEventData cedMenu0 = new ChapterEventData();
        cedMenu0.SetSinglePersonData("c91-02", "02", string.Empty, "Bone 6");

        ChapterEventData cedMenu1 = new ChapterEventData();
        cedMenu1.SetSinglePersonData("c91-03", "03", string.Empty, "Bone 7");

        ChapterEventData cedMenu2 = new ChapterEventData();
        // Only the first string differs between this chapter's click-word entries; the remaining
        // three are identical in each one.
        ClickWordData cwdMenu2 = new ClickWordData("po_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The id after the comma and the trailing "04" both match this step, keeping the
        // click-word entry numbered like its neighbours.
        cedMenu2.SetClickWordData("NULL,c91-04", cwdMenu2, "04");

        ChapterEventData cedMenu3 = new ChapterEventData();
        cedMenu3.SetSinglePersonData("c91-05", "05", string.Empty, "Bone 8");

        ChapterEventData cedMenu4 = new ChapterEventData();
        cedMenu4.SetSinglePersonData("c91-06", "06", string.Empty, "Bone 6");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c91-07", "07", string.Empty, "Bone 17");

        ChapterEventData cedMenu6 = new ChapterEventData();
        cedMenu6.SetSinglePersonData("c91-08", "08", string.Empty, "Bone 11");

        ChapterEventData cedMenu7 = new ChapterEventData();
        ClickWordData cwdMenu7 = new ClickWordData("dao_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu7.SetClickWordData("NULL,c91-09", cwdMenu7, "09");

        ChapterEventData cedMenu8 = new ChapterEventData();
        cedMenu8.SetSinglePersonData("c91-10", "10", string.Empty, "Bone 18");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c91-11", "11", string.Empty, "Bone 52");

        ChapterEventData cedMenu10 = new ChapterEventData();
        cedMenu10.SetSinglePersonData("c91-12", "12", string.Empty, "Bone 17");

        ChapterEventData cedMenu11 = new ChapterEventData();
        ClickWordData cwdMenu11 = new ClickWordData("wei_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu11.SetClickWordData("NULL,c91-13", cwdMenu11, "13");

        ChapterEventData cedMenu12 = new ChapterEventData();
        ClickWordData cwdMenu12 = new ClickWordData("ji_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Steps 13 and 14 are both click-word entries, so two such entries can follow each other
        // with no other entry between them.
        cedMenu12.SetClickWordData("NULL,c91-14", cwdMenu12, "14");

        ChapterEventData cedMenu13 = new ChapterEventData();
        cedMenu13.SetSinglePersonData("c91-15", "15", string.Empty, "Bone 8");

        ChapterEventData cedMenu14 = new ChapterEventData();
        cedMenu14.SetSinglePersonData("c91-16", "16", string.Empty, "Bone 19");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetSinglePersonData("c91-17", "17", string.Empty, "Bone 6");

        ChapterEventData cedMenu16 = new ChapterEventData();
        ClickWordData cwdMenu16 = new ClickWordData("suan_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu16.SetClickWordData("NULL,c91-18", cwdMenu16, "18");

        ChapterEventData cedMenu17 = new ChapterEventData();
        cedMenu17.SetSinglePersonData("c91-19", "19", string.Empty, "Bone 8");

        ChapterEventData cedMenu18 = new ChapterEventData();
        ClickWordData cwdMenu18 = new ClickWordData("wang_91_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu18.SetClickWordData("NULL,c91-20", cwdMenu18, "20");

        ChapterEventData cedMenu19 = new ChapterEventData();
        cedMenu19.SetSinglePersonData("c91-21", "21", string.Empty, "Bone 30");

        ChapterEventData cedMenu20 = new ChapterEventData();
        // The last step is an aside entry, configured with only an id and a step number.
        cedMenu20.SetAsideData("c91-22", "22");

        // Created only after all entries are configured; a fresh list replaces any earlier one
        // rather than being appended to.
        EventDataList = new List<ChapterEventData>();

        // These Add calls alone fix the sequence consumers see, so reordering them reorders the
        // chapter regardless of the ids.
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
        EventDataList.Add(cedMenu15);
        EventDataList.Add(cedMenu16);
        EventDataList.Add(cedMenu17);
        EventDataList.Add(cedMenu18);
        EventDataList.Add(cedMenu19);
        EventDataList.Add(cedMenu20);
    }
}
