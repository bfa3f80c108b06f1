/*
 * Holds the event sequence for chapter 62 and builds it lazily. GetData calls SetData while the
 * shared static list is still null, then returns that list. SetData first builds every event
 * object as a local, one per region. Most events are single-person records; a few are click-word
 * records that wrap a ClickWordData. SetData then creates the list and adds the locals in order,
 * which is the order callers see when they walk the result.
 */
using System.Collections.Generic;

public class Chapter62_Data
{
    /// <summary>
    /// Shared by every caller through GetData. It is null until the first build completes and is
    /// replaced wholesale if SetData runs again.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Lazy accessor. The first call pays the cost of building every event, and later calls only
    /// test the field and return it.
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
    /// Builds everything from scratch on each call. A caller holding the list from an earlier
    /// GetData keeps the old instances, while new GetData calls get the fresh list.
    /// </summary>
    public static void SetData()
    {
        #region chapter 62 Event 1
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        // The tag string "c62-01" joins the chapter number and the two-digit event number. The
        // second argument repeats that number on its own, and the third argument is an empty
        // string in every single-person event in this chapter.
        _ChapterEvent1.SetSinglePersonData("c62-01", "01", "", "Bone 11");
        #endregion

        #region chapter 62 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        _ChapterEvent2.SetSinglePersonData("c62-02", "02", "", "Bone 7");
        #endregion

        #region chapter 62 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        _ChapterEvent3.SetSinglePersonData("c62-03", "03", "", "Bone 12");
        #endregion

        #region chapter 62 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        // Only the leading name changes from one click-word event to the next ("cha_62_Zi" here).
        // The image name, the "ZiFinger" name and "0,0,2,2" are the same in every click-word event
        // in this chapter.
        ClickWordData _ClickWord4_18 = new ClickWordData("cha_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is "NULL," joined to the event tag. The event number comes last here,
        // whereas SetSinglePersonData takes it second.
        _ChapterEvent4.SetClickWordData("NULL,c62-04", _ClickWord4_18, "04");
        #endregion

        #region chapter 62 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        _ChapterEvent5.SetSinglePersonData("c62-05", "05", "", "Bone 9");
        #endregion

        #region chapter 62 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        _ChapterEvent6.SetSinglePersonData("c62-06", "06", "", "Bone 12");
        #endregion

        #region chapter 62 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        _ChapterEvent7.SetSinglePersonData("c62-07", "07", "", "Bone 49");
        #endregion

        #region chapter 62 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        ClickWordData _ClickWord8_18 = new ClickWordData("ling_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent8.SetClickWordData("NULL,c62-08", _ClickWord8_18, "08");
        #endregion

        #region chapter 62 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        _ChapterEvent9.SetSinglePersonData("c62-09", "09", "", "Bone 11");
        #endregion

        #region chapter 62 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        _ChapterEvent10.SetSinglePersonData("c62-10", "10", "", "Bone 17");
        #endregion

        #region chapter 62 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        ClickWordData _ClickWord11_18 = new ClickWordData("ben_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent11.SetClickWordData("NULL,c62-11", _ClickWord11_18, "11");
        #endregion

        #region chapter 62 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        _ChapterEvent12.SetSinglePersonData("c62-12", "12", "", "Bone 20");
        #endregion

        #region chapter 62 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        _ChapterEvent13.SetSinglePersonData("c62-13", "13", "", "Bone 21");
        #endregion

        #region chapter 62 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        _ChapterEvent14.SetSinglePersonData("c62-14", "14", "", "Bone 17");
        #endregion

        #region chapter 62 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        _ChapterEvent15.SetSinglePersonData("c62-15", "15", "", "Bone 40");
        #endregion

        #region chapter 62 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        ClickWordData _ClickWord16_18 = new ClickWordData("yan_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent16.SetClickWordData("NULL,c62-16", _ClickWord16_18, "16");
        #endregion

        #region chapter 62 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        _ChapterEvent17.SetSinglePersonData("c62-17", "17", "", "Bone 42");
        #endregion

        #region chapter 62 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        // The local keeps the "_18" suffix used by every ClickWordData local in this chapter, so
        // the suffix does not track the event number; only the prefix does.
        ClickWordData _ClickWord18_18 = new ClickWordData("chang_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent18.SetClickWordData("NULL,c62-18", _ClickWord18_18, "18");
        #endregion

        #region chapter 62 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        _ChapterEvent19.SetSinglePersonData("c62-19", "19", "", "Bone 43");
        #endregion

        #region chapter 62 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        _ChapterEvent20.SetSinglePersonData("c62-20", "20", "", "Bone 9");
        #endregion

        #region chapter 62 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        _ChapterEvent21.SetSinglePersonData("c62-21", "21", "", "Bone 7");
        #endregion

        #region chapter 62 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        _ChapterEvent22.SetSinglePersonData("c62-22", "22", "", "Bone 3");
        #endregion

        #region chapter 62 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c62-23", "23", "", "324");
        #endregion

        #region chapter 62 event 24
        ChapterEventData _ChapterEvent24 = new ChapterEventData();
        _ChapterEvent24.SetSinglePersonData("c62-24", "24", "", "Bone 38");
        #endregion

        #region chapter 62 event 25
        ChapterEventData _ChapterEvent25 = new ChapterEventData();
        ClickWordData _ClickWord25_18 = new ClickWordData("gong_62_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent25.SetClickWordData("NULL,c62-25", _ClickWord25_18, "25");
        #endregion

        #region chapter 62 event 26
        ChapterEventData _ChapterEvent26 = new ChapterEventData();
        _ChapterEvent26.SetSinglePersonData("c62-26", "26", "", "Bone 42");
        #endregion

        // The list is assigned only after all events are built, so an exception from a constructor
        // or setter above leaves the field as it was. With a null field, the next GetData call
        // simply retries.
        EventDataList = new List<ChapterEventData>();
        // The order of these calls sets the index order of the returned list. Moving or inserting
        // an event means changing its region and its Add line together, since the Add refers to
        // the local that the region declares.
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
        // Final entry. New events appended to chapter 62 go below this line, each with a matching
        // region above.
        EventDataList.Add(_ChapterEvent26);
    }
}
