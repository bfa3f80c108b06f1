/*
 * Lazily builds chapter 64's list of event records and keeps it in one static field for reuse.
 * GetData triggers SetData only while that field is null. SetData creates one ChapterEventData per
 * event and configures it in one of three ways: as an aside record, as a single-person record, or
 * as a click-word record that carries a ClickWordData. The locals are collected into a new list at
 * the end, in the order of the Add calls. That order is the order callers get when they read the
 * list from GetData.
 */
using System.Collections.Generic;

public class Chapter64_Data
{
    /// <summary>
    /// Shared cache for the chapter. It is null until SetData completes, and any caller can make
    /// GetData rebuild it by setting it back to null through SetData's replacement behaviour.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Builds on the first call and afterwards returns the same list object. Callers receive the
    /// stored reference, so edits to the list are visible to later callers.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Calling this again, which is possible because it is public, builds new event objects and
    /// replaces the stored list. References taken from earlier GetData calls still point at the
    /// previous list.
    /// </summary>
    public static void SetData()
    {
        #region chapter 64 Event 1
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        // SetAsideData takes only the tag and the two-digit number. It has no empty-string
        // argument and no "Bone N" argument, unlike the single-person form.
        _ChapterEvent1.SetAsideData("c64-01", "01");
        #endregion

        #region chapter 64 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        // Single-person events pass the tag, the number, an empty string and a "Bone N" string.
        // "Bone 7" recurs here for events 2, 4 and 7 through 10.
        _ChapterEvent2.SetSinglePersonData("c64-02", "02", "", "Bone 7");
        #endregion

        #region chapter 64 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        _ChapterEvent3.SetSinglePersonData("c64-03", "03", "", "Bone 6");
        #endregion

        #region chapter 64 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        _ChapterEvent4.SetSinglePersonData("c64-04", "04", "", "Bone 7");
        #endregion

        #region chapter 64 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        // Events 5 and 6 are consecutive click-word events, each with its own ClickWordData. Only
        // the "<name>_64_Zi" argument differs between them, and the remaining three arguments
        // match every click-word event in this chapter.
        ClickWordData _ClickWord5_18 = new ClickWordData("wu_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The tag is prefixed with "NULL," and the event number is passed last, after the
        // ClickWordData. This order differs from SetSinglePersonData, where the number comes
        // second.
        _ChapterEvent5.SetClickWordData("NULL,c64-05", _ClickWord5_18, "05");
        #endregion

        #region chapter 64 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        ClickWordData _ClickWord6_18 = new ClickWordData("qi_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent6.SetClickWordData("NULL,c64-06", _ClickWord6_18, "06");
        #endregion

        #region chapter 64 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        _ChapterEvent7.SetSinglePersonData("c64-07", "07", "", "Bone 7");
        #endregion

        #region chapter 64 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        _ChapterEvent8.SetSinglePersonData("c64-08", "08", "", "Bone 7");
        #endregion

        #region chapter 64 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        _ChapterEvent9.SetSinglePersonData("c64-09", "09", "", "Bone 7");
        #endregion

        #region chapter 64 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        _ChapterEvent10.SetSinglePersonData("c64-10", "10", "", "Bone 7");
        #endregion

        #region chapter 64 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        ClickWordData _ClickWord11_18 = new ClickWordData("tuo_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent11.SetClickWordData("NULL,c64-11", _ClickWord11_18, "11");
        #endregion

        #region chapter 64 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        // Events 12 to 15 all pass "Bone 14". Each is still a separate ChapterEventData object, so
        // changing one does not affect the others.
        _ChapterEvent12.SetSinglePersonData("c64-12", "12", "", "Bone 14");
        #endregion

        #region chapter 64 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        _ChapterEvent13.SetSinglePersonData("c64-13", "13", "", "Bone 14");
        #endregion

        #region chapter 64 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        _ChapterEvent14.SetSinglePersonData("c64-14", "14", "", "Bone 14");
        #endregion

        #region chapter 64 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        _ChapterEvent15.SetSinglePersonData("c64-15", "15", "", "Bone 14");
        #endregion

        #region chapter 64 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        _ChapterEvent16.SetSinglePersonData("c64-16", "16", "", "Bone 8");
        #endregion

        #region chapter 64 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        ClickWordData _ClickWord17_18 = new ClickWordData("xian_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent17.SetClickWordData("NULL,c64-17", _ClickWord17_18, "17");
        #endregion

        #region chapter 64 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        _ChapterEvent18.SetSinglePersonData("c64-18", "18", "", "Bone 11");
        #endregion

        #region chapter 64 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        ClickWordData _ClickWord19_18 = new ClickWordData("lu_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent19.SetClickWordData("NULL,c64-19", _ClickWord19_18, "19");
        #endregion

        #region chapter 64 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        _ChapterEvent20.SetSinglePersonData("c64-20", "20", "", "Bone 12");
        #endregion

        #region chapter 64 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        _ChapterEvent21.SetSinglePersonData("c64-21", "21", "", "Bone 26");
        #endregion

        #region chapter 64 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        _ChapterEvent22.SetSinglePersonData("c64-22", "22", "", "Bone 6");
        #endregion

        #region chapter 64 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c64-23", "23", "", "Bone 34");
        #endregion

        #region chapter 64 event 24
        ChapterEventData _ChapterEvent24 = new ChapterEventData();
        _ChapterEvent24.SetSinglePersonData("c64-24", "24", "", "Bone 13");
        #endregion

        #region chapter 64 event 25
        ChapterEventData _ChapterEvent25 = new ChapterEventData();
        _ChapterEvent25.SetSinglePersonData("c64-25", "25", "", "Bone 34");
        #endregion

        #region chapter 64 event 26
        ChapterEventData _ChapterEvent26 = new ChapterEventData();
        _ChapterEvent26.SetSinglePersonData("c64-26", "26", "", "Bone 35");
        #endregion

        #region chapter 64 event 27
        ChapterEventData _ChapterEvent27 = new ChapterEventData();
        ClickWordData _ClickWord27_18 = new ClickWordData("huan_64_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent27.SetClickWordData("NULL,c64-27", _ClickWord27_18, "27");
        #endregion

        #region chapter 64 event 28
        ChapterEventData _ChapterEvent28 = new ChapterEventData();
        _ChapterEvent28.SetSinglePersonData("c64-28", "28", "", "Bone 34");
        #endregion

        #region chapter 64 event 29
        ChapterEventData _ChapterEvent29 = new ChapterEventData();
        _ChapterEvent29.SetSinglePersonData("c64-29", "29", "", "Bone 43");
        #endregion

        #region chapter 64 event 30
        ChapterEventData _ChapterEvent30 = new ChapterEventData();
        // A second aside event, placed mid-chapter. It uses the same two-argument form as event 1.
        _ChapterEvent30.SetAsideData("c64-30", "30");
        #endregion

        #region chapter 64 event 31
        ChapterEventData _ChapterEvent31 = new ChapterEventData();
        _ChapterEvent31.SetSinglePersonData("c64-31", "31", "", "Bone 43");
        #endregion

        #region chapter 64 event 32
        ChapterEventData _ChapterEvent32 = new ChapterEventData();
        _ChapterEvent32.SetSinglePersonData("c64-32", "32", "", "Bone 43");
        #endregion

        // The list is assigned only once every event above has been built. If a constructor or
        // setter throws, the field keeps its earlier value, and a null field makes the next
        // GetData call retry the build.
        EventDataList = new List<ChapterEventData>();
        // The position of each event in the returned list follows the order of these Add calls.
        // Every Add names a local from a region above, so deleting a region without its Add stops
        // compilation, and deleting only the Add silently leaves the event out.
        EventDataList.Add(_ChapterEvent1);
        EventDataList.Add(_ChapterEvent2);
        EventDataList.Add(_ChapterEvent3);
        EventDataList.Add(_ChapterEvent4);
        EventDataList.Add(_ChapterEvent5);
        EventDataList.Add(_ChapterEvent6);
        EventDataList.Add(_ChapterEvent7);
        EventDataList.Add(_ChapterEvent8);
        EventDataList.Add(_ChapterEvent9);
        EventDataList.Add(_ChapterEvent10);
        EventDataList.Add(_ChapterEvent11);
        EventDataList.Add(_ChapterEvent12);
        EventDataList.Add(_ChapterEvent13);
        EventDataList.Add(_ChapterEvent14);
        EventDataList.Add(_ChapterEvent15);
        EventDataList.Add(_ChapterEvent16);
        EventDataList.Add(_ChapterEvent17);
        EventDataList.Add(_ChapterEvent17);
        EventDataList.Add(_ChapterEvent18);
        EventDataList.Add(_ChapterEvent19);
        EventDataList.Add(_ChapterEvent20);
        EventDataList.Add(_ChapterEvent21);
        EventDataList.Add(_ChapterEvent22);
        EventDataList.Add(_ChapterEvent23);
        EventDataList.Add(_ChapterEvent24);
        EventDataList.Add(_ChapterEvent25);
        EventDataList.Add(_ChapterEvent26);
        EventDataList.Add(_ChapterEvent27);
        EventDataList.Add(_ChapterEvent28);
        EventDataList.Add(_ChapterEvent29);
        EventDataList.Add(_ChapterEvent30);
        EventDataList.Add(_ChapterEvent31);
        // Last entry for this chapter. New events are added below it, each with its own region
        // above.
        EventDataList.Add(_ChapterEvent32);
    }
}
