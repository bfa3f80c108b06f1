/*
 * Builds chapter 94's event sequence on first request and caches it in a static list. GetData
 * calls SetData only while the field is null. SetData configures each step with one of three
 * setters: single-person, click-word or aside. It then appends the entries to a new list whose Add
 * order is the sequence handed to callers.
 */
using System.Collections.Generic;

public class Chapter94_Data
{
    /// <summary>
    /// Null before the first build, then the single list that all GetData callers share.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter94_Data()
	{
	}

	/// <summary>
	/// Returns the cached reference; construction happens only on the call that finds the field
	/// null.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Each call builds new entries and a new list, replacing the field without touching lists
    /// handed out earlier.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // Step number 01 appears both in the id suffix and as the second argument.
        eventData.SetSinglePersonData("c94-01", "01", string.Empty, "Bone 16");

        ChapterEventData cedMenu0 = new ChapterEventData();
        cedMenu0.SetSinglePersonData("c94-02", "02", string.Empty, "Bone 6");

        ChapterEventData cedMenu1 = new ChapterEventData();
        // Variables start at cedMenu0 for step 02, so cedMenu1 is step 03. As elsewhere, only the
        // first click-word argument differs between steps.
        ClickWordData cwdMenu1 = new ClickWordData("zhao_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The part after the comma matches this entry's id, and the trailing "03" repeats its
        // step.
        cedMenu1.SetClickWordData("NULL,c94-03", cwdMenu1, "03");

        ChapterEventData cedMenu2 = new ChapterEventData();
        // Here the single-person setter receives "Event" as its fourth argument rather than a
        // "Bone" string.
        cedMenu2.SetSinglePersonData("c94-04", "04", string.Empty, "Event");

        ChapterEventData cedMenu3 = new ChapterEventData();
        cedMenu3.SetSinglePersonData("c94-05", "05", string.Empty, "Bone 34");

        ChapterEventData cedMenu4 = new ChapterEventData();
        ClickWordData cwdMenu4 = new ClickWordData("tan_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu4.SetClickWordData("NULL,c94-06", cwdMenu4, "06");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c94-07", "07", string.Empty, "Bone 12");

        ChapterEventData cedMenu6 = new ChapterEventData();
        ClickWordData cwdMenu6 = new ClickWordData("xu_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu6.SetClickWordData("NULL,c94-08", cwdMenu6, "08");

        ChapterEventData cedMenu7 = new ChapterEventData();
        cedMenu7.SetSinglePersonData("c94-09", "09", string.Empty, "Bone 6");

        ChapterEventData cedMenu8 = new ChapterEventData();
        cedMenu8.SetSinglePersonData("c94-10", "10", string.Empty, "Bone 33");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c94-11", "11", string.Empty, "Bone 33");

        ChapterEventData cedMenu10 = new ChapterEventData();
        ClickWordData cwdMenu10 = new ClickWordData("sui_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu10.SetClickWordData("NULL,c94-12", cwdMenu10, "12");

        ChapterEventData cedMenu11 = new ChapterEventData();
        cedMenu11.SetSinglePersonData("c94-13", "13", string.Empty, "Bone 6");

        ChapterEventData cedMenu12 = new ChapterEventData();
        cedMenu12.SetSinglePersonData("c94-14", "14", string.Empty, "Bone 43");

        ChapterEventData cedMenu13 = new ChapterEventData();
        ClickWordData cwdMenu13 = new ClickWordData("duo_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu13.SetClickWordData("NULL,c94-15", cwdMenu13, "15");

        ChapterEventData cedMenu14 = new ChapterEventData();
        cedMenu14.SetSinglePersonData("c94-16", "16", string.Empty, "Bone 17");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetSinglePersonData("c94-17", "17", string.Empty, "Bone 17");

        ChapterEventData cedMenu16 = new ChapterEventData();
        ClickWordData cwdMenu16 = new ClickWordData("lin_94_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu16.SetClickWordData("NULL,c94-18", cwdMenu16, "18");

        ChapterEventData cedMenu17 = new ChapterEventData();
        // The last step, 19, is an aside entry with only an id and a step number.
        cedMenu17.SetAsideData("c94-19", "19");

        // A fresh list on each run, so a repeated SetData call never duplicates onto an old one.
        EventDataList = new List<ChapterEventData>();

        // The sequence of Add calls is the only ordering; ids are not consulted when the list is
        // built.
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
    }
}
