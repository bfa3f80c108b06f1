/*
 * Builds the ordered list of event entries for chapter 90 and hands it out through GetData. The
 * first GetData call finds the static field null and runs SetData. SetData creates a
 * ChapterEventData for each step and configures it through one of three setters: single-person,
 * click-word or aside. Only after that does it assign a fresh list and append the entries in
 * sequence. Later GetData calls return that same list object, so a change one caller makes to it
 * is seen by every later caller.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter90_Data
{
    /// <summary>
    /// Stays null until SetData runs; GetData treats that null as its only signal that the data
    /// still has to be built.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public Chapter90_Data()
	{
	}

	/// <summary>
	/// Builds the data lazily on first use. Afterwards it returns the cached reference without
	/// rebuilding, unless something has called SetData directly in between.
	/// </summary>
	public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();

        return EventDataList;
    }

    /// <summary>
    /// Public and unconditional: a second call creates new entry objects and a new list and
    /// replaces the field. Lists obtained from earlier GetData calls keep pointing at the old
    /// objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData eventData = null;

        eventData = new ChapterEventData();
        // Each id is the chapter prefix plus the same two-digit step number passed as the second
        // argument, so "c90-01" pairs with "01".
        eventData.SetSinglePersonData("c90-01", "01", string.Empty, "Bone 11");

        // Variable numbers run one behind the step numbers because the first entry is eventData,
        // so cedMenu1 holds step 02 and cedMenu23 holds step 24.
        ChapterEventData cedMenu1 = new ChapterEventData();
        // Among this chapter's click-word entries only the first constructor argument changes; the
        // other three strings are the same for all of them.
        ClickWordData cwdMenu1 = new ClickWordData("qing_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The part of the first argument after the comma is this entry's own id, and the last
        // argument repeats its step number, here 02.
        cedMenu1.SetClickWordData("NULL,c90-02", cwdMenu1, "02");

        ChapterEventData cedMenu2 = new ChapterEventData();
        cedMenu2.SetSinglePersonData("c90-03", "03", string.Empty, "Bone 10");

        ChapterEventData cedMenu3 = new ChapterEventData();
        cedMenu3.SetSinglePersonData("c90-04", "04", string.Empty, "Bone 65");

        ChapterEventData cedMenu4 = new ChapterEventData();
        cedMenu4.SetSinglePersonData("c90-05", "05", string.Empty, "Bone 17");

        ChapterEventData cedMenu5 = new ChapterEventData();
        cedMenu5.SetSinglePersonData("c90-06", "06", string.Empty, "Bone 65");

        ChapterEventData cedMenu6 = new ChapterEventData();
        ClickWordData cwdMenu6 = new ClickWordData("neng_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu6.SetClickWordData("NULL,c90-07", cwdMenu6, "07");

        ChapterEventData cedMenu7 = new ChapterEventData();
        cedMenu7.SetAsideData("c90-08", "08");

        ChapterEventData cedMenu8 = new ChapterEventData();
        cedMenu8.SetAsideData("c90-09", "09");

        ChapterEventData cedMenu9 = new ChapterEventData();
        cedMenu9.SetSinglePersonData("c90-10", "10", string.Empty, "Bone 67");

        ChapterEventData cedMenu10 = new ChapterEventData();
        cedMenu10.SetAsideData("c90-11", "11");

        ChapterEventData cedMenu11 = new ChapterEventData();
        cedMenu11.SetSinglePersonData("c90-12", "12", string.Empty, "Bone 65");

        ChapterEventData cedMenu12 = new ChapterEventData();
        ClickWordData cwdMenu12 = new ClickWordData("chu_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu12.SetClickWordData("NULL,c90-13", cwdMenu12, "13");

        ChapterEventData cedMenu13 = new ChapterEventData();
        cedMenu13.SetSinglePersonData("c90-14", "14", string.Empty, "Bone 7");

        ChapterEventData cedMenu14 = new ChapterEventData();
        ClickWordData cwdMenu14 = new ClickWordData("yan_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu14.SetClickWordData("NULL,c90-15", cwdMenu14, "15");

        ChapterEventData cedMenu15 = new ChapterEventData();
        cedMenu15.SetAsideData("c90-16", "16");

        ChapterEventData cedMenu16 = new ChapterEventData();
        cedMenu16.SetSinglePersonData("c90-17", "17", string.Empty, "Bone 49");

        ChapterEventData cedMenu17 = new ChapterEventData();
        cedMenu17.SetAsideData("c90-18", "18");

        ChapterEventData cedMenu18 = new ChapterEventData();
        ClickWordData cwdMenu18 = new ClickWordData("lang_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu18.SetClickWordData("NULL,c90-19", cwdMenu18, "19");

        ChapterEventData cedMenu19 = new ChapterEventData();
        cedMenu19.SetSinglePersonData("c90-20", "20", string.Empty, "Bone 7");

        ChapterEventData cedMenu20 = new ChapterEventData();
        cedMenu20.SetSinglePersonData("c90-21", "21", string.Empty, "Bone 31");

        ChapterEventData cedMenu21 = new ChapterEventData();
        ClickWordData cwdMenu21 = new ClickWordData("sai_90_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        cedMenu21.SetClickWordData("NULL,c90-22", cwdMenu21, "22");

        ChapterEventData cedMenu22 = new ChapterEventData();
        cedMenu22.SetSinglePersonData("c90-23", "23", string.Empty, "Bone 32");

        ChapterEventData cedMenu23 = new ChapterEventData();
        cedMenu23.SetSinglePersonData("c90-24", "24", string.Empty, "Bone 46");

        // Assigning a new list discards any list from an earlier SetData call instead of appending
        // to it.
        EventDataList = new List<ChapterEventData>();

        // List position follows the order of these Add calls, not the variable names or the ids.
        // Inserting a step therefore means adding both its construction and its Add call at the
        // matching place.
        EventDataList.Add(eventData);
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
        EventDataList.Add(cedMenu16);
        EventDataList.Add(cedMenu17);
        EventDataList.Add(cedMenu18);
        EventDataList.Add(cedMenu19);
        EventDataList.Add(cedMenu20);
        EventDataList.Add(cedMenu21);
        EventDataList.Add(cedMenu22);
        EventDataList.Add(cedMenu23);
    }
}
