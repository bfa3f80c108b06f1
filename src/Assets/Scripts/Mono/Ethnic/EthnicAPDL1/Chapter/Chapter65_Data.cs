/*
 * Creates chapter 65's event list on first use and serves the same list on later calls. GetData
 * calls SetData only while the static field is null and returns whatever the field holds. SetData
 * builds every event as a local: one aside record, several click-word records, and single-person
 * records for the rest. It then gathers the locals into a new list. The order of the Add calls
 * fixes the sequence callers read.
 */
using System.Collections.Generic;

public class Chapter65_Data
{
    /// <summary>
    /// Null marks the list as not yet built. SetData sets the field only after all events exist.
    /// </summary>
    private static List<ChapterEventData> EventDataList = null;

    /// <summary>
    /// Returns the shared list, not a copy. Anything a caller changes in it is what the next caller
    /// of GetData receives.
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
    /// Each call produces new ChapterEventData and ClickWordData objects and a new list. Callers
    /// already holding the old list keep the old objects.
    /// </summary>
    public static void SetData()
    {
        #region chapter 65 Event 1
        ChapterEventData _ChapterEvent1 = new ChapterEventData();
        // The aside form passes just the tag "c65-01" and the number "01", with no empty-string or
        // "Bone N" argument.
        _ChapterEvent1.SetAsideData("c65-01", "01");
        #endregion

        #region chapter 65 Event 2
        ChapterEventData _ChapterEvent2 = new ChapterEventData();
        // The single-person form passes the tag, the same two-digit number, an empty string and a
        // "Bone N" string. Events 2 and 4 both use "Bone 8".
        _ChapterEvent2.SetSinglePersonData("c65-02", "02", "", "Bone 8");
        #endregion

        #region chapter 65 Event 3
        ChapterEventData _ChapterEvent3 = new ChapterEventData();
        // Click-word events construct a ClickWordData whose first argument follows "<name>_65_Zi".
        // The image name, "ZiFinger" and "0,0,2,2" are the same in every click-word event in this
        // chapter.
        ClickWordData _ClickWord3_18 = new ClickWordData("shi_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The tag is preceded by "NULL,". Unlike the single-person form, the event number goes
        // last, after the ClickWordData.
        _ChapterEvent3.SetClickWordData("NULL,c65-03", _ClickWord3_18, "03");
        #endregion

        #region chapter 65 Event 4
        ChapterEventData _ChapterEvent4 = new ChapterEventData();
        _ChapterEvent4.SetSinglePersonData("c65-04", "04", "", "Bone 8");
        #endregion

        #region chapter 65 Event 5
        ChapterEventData _ChapterEvent5 = new ChapterEventData();
        _ChapterEvent5.SetSinglePersonData("c65-05", "05", "", "Bone 24");
        #endregion

        #region chapter 65 event 6
        ChapterEventData _ChapterEvent6 = new ChapterEventData();
        ClickWordData _ClickWord6_18 = new ClickWordData("bao_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent6.SetClickWordData("NULL,c65-06", _ClickWord6_18, "06");
        #endregion

        #region chapter 65 event 7
        ChapterEventData _ChapterEvent7 = new ChapterEventData();
        _ChapterEvent7.SetSinglePersonData("c65-07", "07", "", "Bone 7");
        #endregion

        #region chapter 65 event 8
        ChapterEventData _ChapterEvent8 = new ChapterEventData();
        _ChapterEvent8.SetSinglePersonData("c65-08", "08", "", "Bone 18");
        #endregion

        #region chapter 65 event 9
        ChapterEventData _ChapterEvent9 = new ChapterEventData();
        _ChapterEvent9.SetSinglePersonData("c65-09", "09", "", "Bone 7");
        #endregion

        #region chapter 65 event 10
        ChapterEventData _ChapterEvent10 = new ChapterEventData();
        _ChapterEvent10.SetSinglePersonData("c65-10", "10", "", "Bone 7");
        #endregion

        #region chapter 65 event 11
        ChapterEventData _ChapterEvent11 = new ChapterEventData();
        ClickWordData _ClickWord11_18 = new ClickWordData("bi_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent11.SetClickWordData("NULL,c65-11", _ClickWord11_18, "11");
        #endregion

        #region chapter 65 event 12
        ChapterEventData _ChapterEvent12 = new ChapterEventData();
        _ChapterEvent12.SetSinglePersonData("c65-12", "12", "", "Bone 15");
        #endregion

        #region chapter 65 event 13
        ChapterEventData _ChapterEvent13 = new ChapterEventData();
        _ChapterEvent13.SetSinglePersonData("c65-13", "13", "", "Bone 22");
        #endregion

        #region chapter 65 event 14
        ChapterEventData _ChapterEvent14 = new ChapterEventData();
        _ChapterEvent14.SetSinglePersonData("c65-14", "14", "", "Bone 16");
        #endregion

        #region chapter 65 event 15
        ChapterEventData _ChapterEvent15 = new ChapterEventData();
        _ChapterEvent15.SetSinglePersonData("c65-15", "15", "", "Bone 21");
        #endregion

        #region chapter 65 event 16
        ChapterEventData _ChapterEvent16 = new ChapterEventData();
        _ChapterEvent16.SetSinglePersonData("c65-16", "16", "", "Bone 15");
        #endregion

        #region chapter 65 event 17
        ChapterEventData _ChapterEvent17 = new ChapterEventData();
        ClickWordData _ClickWord17_18 = new ClickWordData("qi_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent17.SetClickWordData("NULL,c65-17", _ClickWord17_18, "17");
        #endregion

        #region chapter 65 event 18
        ChapterEventData _ChapterEvent18 = new ChapterEventData();
        _ChapterEvent18.SetSinglePersonData("c65-18", "18", "", "Bone 13");
        #endregion

        #region chapter 65 event 19
        ChapterEventData _ChapterEvent19 = new ChapterEventData();
        ClickWordData _ClickWord19_18 = new ClickWordData("lei_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent19.SetClickWordData("NULL,c65-19", _ClickWord19_18, "19");
        #endregion

        #region chapter 65 event 20
        ChapterEventData _ChapterEvent20 = new ChapterEventData();
        _ChapterEvent20.SetSinglePersonData("c65-20", "20", "", "Bone 42");
        #endregion

        #region chapter 65 event 21
        ChapterEventData _ChapterEvent21 = new ChapterEventData();
        ClickWordData _ClickWord21_18 = new ClickWordData("luo_65_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        _ChapterEvent21.SetClickWordData("NULL,c65-21", _ClickWord21_18, "21");
        #endregion

        #region chapter 65 event 22
        ChapterEventData _ChapterEvent22 = new ChapterEventData();
        _ChapterEvent22.SetSinglePersonData("c65-22", "22", "", "Bone 21");
        #endregion

        #region chapter 65 event 23
        ChapterEventData _ChapterEvent23 = new ChapterEventData();
        _ChapterEvent23.SetSinglePersonData("c65-23", "23", "", "Bone 12");
        #endregion

        #region chapter 65 event 24
        ChapterEventData _ChapterEvent24 = new ChapterEventData();
        _ChapterEvent24.SetSinglePersonData("c65-24", "24", "", "Bone 44");
        #endregion

        // Building the list after all events means an exception in any constructor or setter above
        // leaves the field untouched. If the field is still null, the next GetData call tries the
        // build again.
        EventDataList = new List<ChapterEventData>();
        // List positions follow this call order. Each Add refers to a local from a region above,
        // so adding, moving or deleting an event means editing its region and its Add line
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
        // Last entry. Events appended to the chapter go after this line.
        EventDataList.Add(_ChapterEvent24);
    }
}
