/*
 * Holds chapter 95's event entries, constructed on first use and returned as one shared static
 * list. GetData runs SetData only while the field is null. SetData sets up each step through the
 * single-person, click-word or aside setter, then appends them to a new list in the order
 * consumers receive them.
 */
using System.Collections.Generic;

public class Chapter95_Data
{
    /// <summary>
    /// Null until SetData assigns it; GetData uses that state to decide whether to build.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter95_Data()
	{
	}

	/// <summary>
	/// After the first build every call returns the same list, so callers should treat it as
	/// shared.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Rebuilds unconditionally; a direct call replaces the field with new objects while old
    /// references keep the earlier list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // The id suffix and the second argument both carry step 01.
        eventData.SetSinglePersonData("c95-01", "01", string.Empty, "Bone 34");

        ChapterEventData cedMenu0 = new ChapterEventData();
        // cedMenu0 holds step 02, so variable indices sit two below step numbers throughout. Only
        // the first constructor string changes among this chapter's click-word entries.
        ClickWordData cwdMenu0 = new ClickWordData("zhan_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // After the comma is this entry's own id; the last argument repeats step 02.
        cedMenu0.SetClickWordData("NULL,c95-02", cwdMenu0, "02");

        ChapterEventData cedMenu1 = new ChapterEventData();
        cedMenu1.SetSinglePersonData("c95-03", "03", string.Empty, "Bone 36");

        ChapterEventData cedMenu2 = new ChapterEventData();
        cedMenu2.SetSinglePersonData("c95-04", "04", string.Empty, "Bone 40");

        ChapterEventData cedMenu3 = new ChapterEventData();
        cedMenu3.SetSinglePersonData("c95-05", "05", string.Empty, "Bone 41");

        ChapterEventData cedMenu4 = new ChapterEventData();
        ClickWordData cwdMenu4 = new ClickWordData("ji_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu4.SetClickWordData("NULL,c95-06", cwdMenu4, "06");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c95-07", "07", string.Empty, "Bone 13");

        ChapterEventData cedMenu6 = new ChapterEventData();
        cedMenu6.SetSinglePersonData("c95-08", "08", string.Empty, "Bone 12");

        ChapterEventData cedMenu7 = new ChapterEventData();
        ClickWordData cwdMenu7 = new ClickWordData("zhuang_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu7.SetClickWordData("NULL,c95-09", cwdMenu7, "09");

        ChapterEventData cedMenu8 = new ChapterEventData();
        cedMenu8.SetSinglePersonData("c95-10", "10", string.Empty, "Bone 41");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c95-11", "11", string.Empty, "Bone 6");

        ChapterEventData cedMenu10 = new ChapterEventData();
        cedMenu10.SetSinglePersonData("c95-12", "12", string.Empty, "Bone 41");

        ChapterEventData cedMenu11 = new ChapterEventData();
        ClickWordData cwdMenu11 = new ClickWordData("yin_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu11.SetClickWordData("NULL,c95-13", cwdMenu11, "13");

        ChapterEventData cedMenu12 = new ChapterEventData();
        cedMenu12.SetSinglePersonData("c95-14", "14", string.Empty, "Bone 55");

        ChapterEventData cedMenu13 = new ChapterEventData();
        ClickWordData cwdMenu13 = new ClickWordData("zhao_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Click-word entries keep the same id and step pairing as the others, here step 15.
        cedMenu13.SetClickWordData("NULL,c95-15", cwdMenu13, "15");

        ChapterEventData cedMenu14 = new ChapterEventData();
        cedMenu14.SetSinglePersonData("c95-16", "16", string.Empty, "Bone 12");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetSinglePersonData("c95-17", "17", string.Empty, "Bone 6");

        ChapterEventData cedMenu16 = new ChapterEventData();
        cedMenu16.SetSinglePersonData("c95-18", "18", string.Empty, "Bone 35");

        ChapterEventData cedMenu17 = new ChapterEventData();
        ClickWordData cwdMenu17 = new ClickWordData("shu_95_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu17.SetClickWordData("NULL,c95-19", cwdMenu17, "19");

        ChapterEventData cedMenu18 = new ChapterEventData();
        cedMenu18.SetSinglePersonData("c95-20", "20", string.Empty, "Bone 35");

        ChapterEventData cedMenu19 = new ChapterEventData();
        cedMenu19.SetSinglePersonData("c95-21", "21", string.Empty, "Bone 64");

        ChapterEventData cedMenu20 = new ChapterEventData();
        // The chapter ends with an aside entry taking just an id and step 22.
        cedMenu20.SetAsideData("c95-22", "22");

        // A new list each time SetData runs, replacing rather than extending any previous one.
        EventDataList = new List<ChapterEventData>();

        // These Add calls alone fix the order callers see, so a new step needs its Add placed at
        // the matching point.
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
