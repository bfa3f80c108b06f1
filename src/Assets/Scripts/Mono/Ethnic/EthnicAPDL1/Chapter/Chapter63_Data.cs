/*
 * Supplies chapter 63's event records as a single list that is created when first asked for and
 * reused afterwards. GetData is the entry point: it runs SetData while the static field is null
 * and returns the stored list. SetData declares one ChapterEventData per event and configures it
 * either as a single-person record or as a click-word record carrying a ClickWordData. It then
 * appends the locals to a new list in a fixed order. Because only one list is kept, every caller
 * sees the same objects and any edits made to them.
 */
using System.Collections.Generic;

public class Chapter63_Data
{
    /// <summary>
    /// Null means the list has not been built. Because GetData tests exactly that, clearing the
    /// field is enough to force a rebuild.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Hands back the stored reference rather than a copy. Callers that change the list or its
    /// entries change it for everyone who calls GetData later.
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
    /// Public and callable more than once. Each call discards the old list reference and builds new
    /// event objects, so earlier holders of the list do not see the new instances.
    /// </summary>
    public static void SetData()
    {
        #region chapter 63 Event 1
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        // Single-person events pass the tag "c63-NN", the bare two-digit number, an empty string
        // and a "Bone N" string. Event 1 here uses "Bone 19", and several values repeat across
        // events, such as "Bone 27" for events 7, 9 and 11.
        _ChapterEvent1.SetSinglePersonData("c63-01", "01", "", "Bone 19");
        #endregion

        #region chapter 63 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        // Event 2 is the first click-word event in this chapter. The ClickWordData name follows
        // "<name>_63_Zi", and the other three constructor arguments match every other click-word
        // event in the file.
        ClickWordData _ClickWord2_18 = new ClickWordData("wei_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // Takes "NULL," plus the tag, then the ClickWordData, then the event number as the last
        // argument, which is a different order from SetSinglePersonData.
        _ChapterEvent2.SetClickWordData("NULL,c63-02", _ClickWord2_18, "02");
        #endregion

        #region chapter 63 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        _ChapterEvent3.SetSinglePersonData("c63-03", "03", "", "Bone 30");
        #endregion

        #region chapter 63 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        _ChapterEvent4.SetSinglePersonData("c63-04", "04", "", "Bone 35");
        #endregion

        #region chapter 63 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        _ChapterEvent5.SetSinglePersonData("c63-05", "05", "", "Bone 33");
        #endregion

        #region chapter 63 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        _ChapterEvent6.SetSinglePersonData("c63-06", "06", "", "Bone 43");
        #endregion

        #region chapter 63 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        _ChapterEvent7.SetSinglePersonData("c63-07", "07", "", "Bone 27");
        #endregion

        #region chapter 63 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        ClickWordData _ClickWord8_18 = new ClickWordData("dang_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent8.SetClickWordData("NULL,c63-08", _ClickWord8_18, "08");
        #endregion

        #region chapter 63 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        _ChapterEvent9.SetSinglePersonData("c63-09", "09", "", "Bone 27");
        #endregion

        #region chapter 63 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        _ChapterEvent10.SetSinglePersonData("c63-10", "10", "", "Bone 19");
        #endregion

        #region chapter 63 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        _ChapterEvent11.SetSinglePersonData("c63-11", "11", "", "Bone 27");
        #endregion

        #region chapter 63 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        ClickWordData _ClickWord12_18 = new ClickWordData("bi_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent12.SetClickWordData("NULL,c63-12", _ClickWord12_18, "12");
        #endregion

        #region chapter 63 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        _ChapterEvent13.SetSinglePersonData("c63-13", "13", "", "Bone 51");
        #endregion

        #region chapter 63 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        ClickWordData _ClickWord14_18 = new ClickWordData("zu_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent14.SetClickWordData("NULL,c63-14", _ClickWord14_18, "14");
        #endregion

        #region chapter 63 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        _ChapterEvent15.SetSinglePersonData("c63-15", "15", "", "Bone 49");
        #endregion

        #region chapter 63 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        _ChapterEvent16.SetSinglePersonData("c63-16", "16", "", "Bone 23");
        #endregion

        #region chapter 63 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        _ChapterEvent17.SetSinglePersonData("c63-17", "17", "", "Bone 48");
        #endregion

        #region chapter 63 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        // This local keeps the same "_18" suffix as the other ClickWordData locals even though it
        // belongs to event 18; the name prefix is what identifies the event.
        ClickWordData _ClickWord18_18 = new ClickWordData("shuang_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent18.SetClickWordData("NULL,c63-18", _ClickWord18_18, "18");
        #endregion

        #region chapter 63 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        _ChapterEvent19.SetSinglePersonData("c63-19", "19", "", "Bone 23");
        #endregion

        #region chapter 63 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        ClickWordData _ClickWord20_18 = new ClickWordData("zou_63_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent20.SetClickWordData("NULL,c63-20", _ClickWord20_18, "20");
        #endregion

        #region chapter 63 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        _ChapterEvent21.SetSinglePersonData("c63-21", "21", "", "Bone 21");
        #endregion

        #region chapter 63 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        _ChapterEvent22.SetSinglePersonData("c63-22", "22", "", "Bone 75");
        #endregion

        #region chapter 63 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c63-23", "23", "", "Bone 75");
        #endregion

        #region chapter 63 event 24
        ChapterEventData _ChapterEvent24 = new ChapterEventData();
        _ChapterEvent24.SetSinglePersonData("c63-24", "24", "", "Bone 7");
        #endregion

        #region chapter 63 event 25
        ChapterEventData _ChapterEvent25 = new ChapterEventData();
        _ChapterEvent25.SetSinglePersonData("c63-25", "25", "", "Bone 3");
        #endregion

        // Assigning the list here, after all event objects exist, means a failure in any
        // constructor or setter above leaves the field unchanged. A null field then makes the next
        // GetData call build again.
        EventDataList = new List<ChapterEventData>();
        // The index of each event in the returned list comes from the order of these calls. Each
        // Add uses a local declared in a region above, so regions and Add lines must be edited
        // together.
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
        // Closes the list. An appended event needs a region above and an Add below this line.
        EventDataList.Add(_ChapterEvent25);
    }
}
