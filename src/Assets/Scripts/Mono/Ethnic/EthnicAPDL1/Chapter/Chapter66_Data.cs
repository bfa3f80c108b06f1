/*
 * Gives chapter 66's events as one list that is built on first request and shared afterwards.
 * GetData runs SetData while the static field is null and then returns the stored list. SetData
 * creates each event as a separate ChapterEventData and configures it as a single-person record or
 * a click-word record. It then fills a new list in the order of its Add calls. Some single-person
 * events here pass a last argument that is not in the "Bone N" form used elsewhere.
 */
using System.Collections.Generic;

public class Chapter66_Data
{
    /// <summary>
    /// Null until SetData finishes. GetData uses the null state to decide whether to build.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Returns the stored list reference, so every caller works with the same list and the same
    /// event objects.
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
    /// Public, so it can run more than once. Each run replaces the field with a new list of new
    /// objects, and lists handed out earlier keep the previous objects.
    /// </summary>
    public static void SetData()
    {
        #region chapter 66 Event 1
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        // Single-person events pass the tag "c66-NN", the two-digit number, an empty string and a
        // last string argument. Events 1 to 6 all use "Bone N" values for that last argument.
        _ChapterEvent1.SetSinglePersonData("c66-01", "01", "", "Bone 7");
        #endregion

        #region chapter 66 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        _ChapterEvent2.SetSinglePersonData("c66-02", "02", "", "Bone 14");
        #endregion

        #region chapter 66 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        _ChapterEvent3.SetSinglePersonData("c66-03", "03", "", "Bone 14");
        #endregion

        #region chapter 66 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        _ChapterEvent4.SetSinglePersonData("c66-04", "04", "", "Bone 21");
        #endregion

        #region chapter 66 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        _ChapterEvent5.SetSinglePersonData("c66-05", "05", "", "Bone 12");
        #endregion

        #region chapter 66 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        _ChapterEvent6.SetSinglePersonData("c66-06", "06", "", "Bone 14");
        #endregion

        #region chapter 66 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        // The ClickWordData name follows "<name>_66_Zi". The other three constructor arguments are
        // identical in every click-word event in this chapter.
        ClickWordData _ClickWord7_18 = new ClickWordData("jing_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is "NULL," followed by the tag, and the event number is passed last,
        // after the ClickWordData.
        _ChapterEvent7.SetClickWordData("NULL,c66-07", _ClickWord7_18, "07");
        #endregion

        #region chapter 66 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        _ChapterEvent8.SetSinglePersonData("c66-08", "08", "", "Bone 14");
        #endregion

        #region chapter 66 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        ClickWordData _ClickWord9_18 = new ClickWordData("ping_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent9.SetClickWordData("NULL,c66-09", _ClickWord9_18, "09");
        #endregion

        #region chapter 66 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        // The last argument here is "bajie" rather than a "Bone N" string. It is passed through to
        // SetSinglePersonData exactly as written, and events 18, 19, 21 and 24 use similar
        // non-"Bone" values.
        _ChapterEvent10.SetSinglePersonData("c66-10", "10", "", "bajie");
        #endregion

        #region chapter 66 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        ClickWordData _ClickWord11_18 = new ClickWordData("bei_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent11.SetClickWordData("NULL,c66-11", _ClickWord11_18, "11");
        #endregion

        #region chapter 66 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        _ChapterEvent12.SetSinglePersonData("c66-12", "12", "", "Bone 14");
        #endregion

        #region chapter 66 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        ClickWordData _ClickWord13_18 = new ClickWordData("li_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent13.SetClickWordData("NULL,c66-13", _ClickWord13_18, "13");
        #endregion

        #region chapter 66 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        _ChapterEvent14.SetSinglePersonData("c66-14", "14", "", "Bone 7");
        #endregion

        #region chapter 66 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        _ChapterEvent15.SetSinglePersonData("c66-15", "15", "", "Bone 15");
        #endregion

        #region chapter 66 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        _ChapterEvent16.SetSinglePersonData("c66-16", "16", "", "Bone 7");
        #endregion

        #region chapter 66 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        _ChapterEvent17.SetSinglePersonData("c66-17", "17", "", "Bone 15");
        #endregion

        #region chapter 66 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        _ChapterEvent18.SetSinglePersonData("c66-18", "18", "", "wu7");
        #endregion

        #region chapter 66 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        _ChapterEvent19.SetSinglePersonData("c66-19", "19", "", "bajie2");
        #endregion

        #region chapter 66 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        ClickWordData _ClickWord20_18 = new ClickWordData("xiang_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent20.SetClickWordData("NULL,c66-20", _ClickWord20_18, "20");
        #endregion

        #region chapter 66 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        _ChapterEvent21.SetSinglePersonData("c66-21", "21", "", "bajie1");
        #endregion

        #region chapter 66 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        ClickWordData _ClickWord22_18 = new ClickWordData("wan_66_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent22.SetClickWordData("NULL,c66-22", _ClickWord22_18, "22");
        #endregion

        #region chapter 66 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c66-23", "23", "", "Bone 14");
        #endregion

        #region chapter 66 event 24
        ChapterEventData _ChapterEvent24 = new ChapterEventData();
        _ChapterEvent24.SetSinglePersonData("c66-24", "24", "", "wu8");
        #endregion

        #region chapter 66 event 25
        ChapterEventData _ChapterEvent25 = new ChapterEventData();
        _ChapterEvent25.SetSinglePersonData("c66-25", "25", "", "Bone 14");
        #endregion
        // The list is built only after every event object exists. An exception in a constructor or
        // setter above leaves the field unchanged, so a null field makes the next GetData call
        // retry.
        EventDataList = new List<ChapterEventData>();
        // The order of these calls sets the list order callers see. Each Add uses a local from a
        // region above, so a region and its Add must be changed together.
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
        // Final entry. An event appended to chapter 66 needs a region above and an Add after this
        // line.
        EventDataList.Add(_ChapterEvent25);
    }
}
