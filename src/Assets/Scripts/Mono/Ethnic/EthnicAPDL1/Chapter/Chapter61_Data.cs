/*
 * Builds the ordered list of event records for chapter 61 on the first request, then returns that
 * same list on every later call. GetData checks a static field and calls SetData only while the
 * field is null. SetData creates one ChapterEventData per event and fills it through
 * SetSinglePersonData or SetClickWordData. It stores the finished list in the field as its last
 * step. All callers share that one list instance, so a change one caller makes to it is seen by
 * every later caller of GetData.
 */
using System.Collections.Generic;

public class Chapter61_Data {
    /// <summary>
    /// Stays null until SetData reaches its end. GetData treats null as "not built yet", so setting
    /// the field back to null makes the next GetData call rebuild the list.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Returns the stored list itself, not a copy. Adding to or removing from the returned list
    /// changes what this class hands out afterwards.
    /// </summary>
    public static List<ChapterEventData> GetData() {
        if (EventDataList == null) {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Public, so it can be called directly. Each call creates new event objects and replaces the
    /// stored list, while any list a caller already got from GetData keeps pointing at the old
    /// objects.
    /// </summary>
    public static void SetData() {
        #region chapter 61 Event 1
        // Each event has its own ChapterEventData instance. The single-person form takes the tag
        // "c61-NN", the two-digit event number, an empty string and a "Bone N" string, in that
        // order.
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        _ChapterEvent1.SetSinglePersonData("c61-01", "01", "", "Bone 19");
        #endregion

        #region chapter 61 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        _ChapterEvent2.SetSinglePersonData("c61-02", "02", "", "Bone 22");
        #endregion

        #region chapter 61 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        _ChapterEvent3.SetSinglePersonData("c61-03", "03", "", "Bone 21");
        #endregion

        #region chapter 61 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        _ChapterEvent4.SetSinglePersonData("c61-04", "04", "", "Bone 35");
        #endregion

        #region chapter 61 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        // A click-word event builds its ClickWordData first. Only the first constructor argument
        // varies between events, following the pattern "<name>_61_Zi"; "Word_Hui_Image_3",
        // "ZiFinger" and "0,0,2,2" are the same in every click-word event here.
        ClickWordData _ClickWord5_18 = new ClickWordData("mao_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The argument order differs from SetSinglePersonData. The tag comes first, prefixed with
        // the text "NULL,", then the ClickWordData, and the two-digit event number comes last.
        _ChapterEvent5.SetClickWordData("NULL,c61-05", _ClickWord5_18, "05");
        #endregion

        #region chapter 61 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        _ChapterEvent6.SetSinglePersonData("c61-06", "06", "", "Bone 11");
        #endregion

        #region chapter 61 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        ClickWordData _ClickWord7_18 = new ClickWordData("pai_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent7.SetClickWordData("NULL,c61-07", _ClickWord7_18, "07");
        #endregion

        #region chapter 61 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        _ChapterEvent8.SetSinglePersonData("c61-08", "08", "", "Bone 7");
        #endregion

        #region chapter 61 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        _ChapterEvent9.SetSinglePersonData("c61-09", "09", "", "Bone 12");
        #endregion

        #region chapter 61 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        _ChapterEvent10.SetSinglePersonData("c61-10", "10", "", "Bone 57");
        #endregion

        #region chapter 61 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        _ChapterEvent11.SetSinglePersonData("c61-11", "11", "", "Bone 37");
        #endregion

        #region chapter 61 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        _ChapterEvent12.SetSinglePersonData("c61-12", "12", "", "Bone 38");
        #endregion

        #region chapter 61 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        ClickWordData _ClickWord13_18 = new ClickWordData("cai_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent13.SetClickWordData("NULL,c61-13", _ClickWord13_18, "13");
        #endregion

        #region chapter 61 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        _ChapterEvent14.SetSinglePersonData("c61-14", "14", "", "Bone 50");
        #endregion

        #region chapter 61 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        ClickWordData _ClickWord15_18 = new ClickWordData("mao1_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent15.SetClickWordData("NULL,c61-15", _ClickWord15_18, "15");
        #endregion

        #region chapter 61 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        ClickWordData _ClickWord16_18 = new ClickWordData("chong_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent16.SetClickWordData("NULL,c61-16", _ClickWord16_18, "16");
        #endregion

        #region chapter 61 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        _ChapterEvent17.SetSinglePersonData("c61-17", "17", "", "Bone 19");
        #endregion

        #region chapter 61 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        _ChapterEvent18.SetSinglePersonData("c61-18", "18", "", "Bone 50");
        #endregion

        #region chapter 61 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        _ChapterEvent19.SetSinglePersonData("c61-19", "19", "", "Bone 9");
        #endregion

        #region chapter 61 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        ClickWordData _ClickWord20_18 = new ClickWordData("sheng_61_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent20.SetClickWordData("NULL,c61-20", _ClickWord20_18, "20");
        #endregion

        #region chapter 61 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        _ChapterEvent21.SetSinglePersonData("c61-21", "21", "", "Bone 19");
        #endregion

        #region chapter 61 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        _ChapterEvent22.SetSinglePersonData("c61-22", "22", "", "Bone 9");
        #endregion

        #region chapter 61 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c61-23", "23", "", "Bone 9");
        #endregion

        // The list is created only after every event object above is built. If any constructor or
        // setter throws, the field keeps its previous value and a later GetData call tries again
        // rather than returning a half-filled list.
        EventDataList = new List<ChapterEventData>();
        // Positions in the list follow the order of these Add calls, not the numbers inside the
        // tags. Each local added here is declared in a region above. Removing a region but not its
        // Add stops compilation, and removing only the Add leaves that event built but out of the
        // list.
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
        // Last entry. An event appended to the chapter needs its own region above and an Add after
        // this line.
        EventDataList.Add(_ChapterEvent23);
    }
}
