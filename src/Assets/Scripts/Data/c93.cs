/*
 * Lazily builds chapter 93's ordered event entries into a static list shared by all callers.
 * GetData runs SetData only while the field is null and otherwise returns the cached reference.
 * SetData sets up each step as a single-person, click-word or aside entry, then adds them to a new
 * list in the order consumers will walk.
 */
using System.Collections.Generic;

public class Chapter93_Data
{
    /// <summary>
    /// Left null until SetData has run; GetData relies on that null to decide whether to build.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter93_Data()
	{
	}

	/// <summary>
	/// On the first call this builds the data; every later call returns the identical list object.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Not guarded: each call creates new entries and replaces the field, leaving earlier
    /// references on the old list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // Id suffix and second argument both encode the step, 01 for this first entry.
        eventData.SetSinglePersonData("c93-01", "01", string.Empty, "Bone 11");

        ChapterEventData cedMenu0 = new ChapterEventData();
        // Click-word entries in this chapter vary only in the first constructor argument; the
        // image, finger and "0,0,2,2" strings stay fixed.
        ClickWordData cwdMenu0 = new ClickWordData("shuai_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Following the comma is the entry's own id, and the third argument repeats step 02;
        // cedMenu0 is step 02, two below its step number.
        cedMenu0.SetClickWordData("NULL,c93-02", cwdMenu0, "02");

        ChapterEventData cedMenu1 = new ChapterEventData();
        cedMenu1.SetSinglePersonData("c93-03", "03", string.Empty, "Bone 12");

        ChapterEventData cedMenu2 = new ChapterEventData();
        cedMenu2.SetSinglePersonData("c93-04", "04", string.Empty, "Bone 38");

        ChapterEventData cedMenu3 = new ChapterEventData();
        cedMenu3.SetSinglePersonData("c93-05", "05", string.Empty, "Bone 37");

        ChapterEventData cedMenu4 = new ChapterEventData();
        ClickWordData cwdMenu4 = new ClickWordData("zhong_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu4.SetClickWordData("NULL,c93-06", cwdMenu4, "06");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c93-07", "07", string.Empty, "Bone 8");

        ChapterEventData cedMenu6 = new ChapterEventData();
        ClickWordData cwdMenu6 = new ClickWordData("liang_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu6.SetClickWordData("NULL,c93-08", cwdMenu6, "08");

        ChapterEventData cedMenu7 = new ChapterEventData();
        cedMenu7.SetSinglePersonData("c93-09", "09", string.Empty, "Bone 11");

        ChapterEventData cedMenu8 = new ChapterEventData();
        ClickWordData cwdMenu8 = new ClickWordData("fo_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu8.SetClickWordData("NULL,c93-10", cwdMenu8, "10");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c93-11", "11", string.Empty, "Bone 16");

        ChapterEventData cedMenu10 = new ChapterEventData();
        cedMenu10.SetSinglePersonData("c93-12", "12", string.Empty, "Bone 7");

        ChapterEventData cedMenu11 = new ChapterEventData();
        cedMenu11.SetSinglePersonData("c93-13", "13", string.Empty, "Bone 11");

        ChapterEventData cedMenu12 = new ChapterEventData();
        cedMenu12.SetSinglePersonData("c93-14", "14", string.Empty, "Bone 6");

        ChapterEventData cedMenu13 = new ChapterEventData();
        ClickWordData cwdMenu13 = new ClickWordData("gei_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu13.SetClickWordData("NULL,c93-15", cwdMenu13, "15");

        ChapterEventData cedMenu14 = new ChapterEventData();
        cedMenu14.SetSinglePersonData("c93-16", "16", string.Empty, "Bone 11");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetSinglePersonData("c93-17", "17", string.Empty, "Bone 6");

        ChapterEventData cedMenu16 = new ChapterEventData();
        // This entry passes "Event" as its fourth argument instead of a "Bone" string. It uses the
        // same setter as the others, so only that value differs.
        cedMenu16.SetSinglePersonData("c93-18", "18", string.Empty, "Event");

        ChapterEventData cedMenu17 = new ChapterEventData();
        ClickWordData cwdMenu17 = new ClickWordData("xi_93_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu17.SetClickWordData("NULL,c93-19", cwdMenu17, "19");

        ChapterEventData cedMenu18 = new ChapterEventData();
        // Step 20 likewise passes "Event" as the fourth argument of the single-person setter.
        cedMenu18.SetSinglePersonData("c93-20", "20", string.Empty, "Event");

        ChapterEventData cedMenu19 = new ChapterEventData();
        cedMenu19.SetSinglePersonData("c93-21", "21", string.Empty, "Bone 39");

        ChapterEventData cedMenu20 = new ChapterEventData();
        cedMenu20.SetSinglePersonData("c93-22", "22", string.Empty, "Bone 6");

        ChapterEventData cedMenu21 = new ChapterEventData();
        // The chapter closes on an aside entry, which receives only an id and a step number.
        cedMenu21.SetAsideData("c93-23", "23");

        // Created fresh on every SetData call, replacing rather than extending any earlier list.
        EventDataList = new List<ChapterEventData>();

        // Order here determines playback order; ids are not used for sorting, so new steps must be
        // added here at the right position.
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
        EventDataList.Add(cedMenu21);
    }
}
