/*
 * Builds and caches the ordered event sequence for chapter 96 as a static list of
 * ChapterEventData. GetData returns the cached list and calls SetData only while the static field
 * is still null, so the first caller builds it and later callers share the same list object.
 * SetData configures each event with either SetSinglePersonData or SetClickWordData and then
 * assigns a new list, so the order of the Add calls is the order callers get back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter96_Data
{
	/// <summary>
	/// Shared by every caller of this class. It stays null until GetData or SetData runs, and
	/// SetData replaces it rather than clearing it.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Holds nothing of its own; all state is static, so an instance gives no access to data that
    /// GetData does not already give.
    /// </summary>
    public Chapter96_Data()
    {
    }

    public static List<ChapterEventData> GetData()
    {
        // Null is the only trigger for building. Once built, the same list object is returned
        // every time, so any change a caller makes to it is seen by every later caller.
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Public, so calling it directly rebuilds every event and swaps in a new list; code still
    /// holding the earlier list keeps the earlier objects.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData item = new ChapterEventData();
        // Arguments are positional: a c96-NN id, a two-digit step key matching that id, an empty
        // third argument, and a "Bone N" string.
        item.SetSinglePersonData("c96-01", "01", string.Empty, "Bone 11");
        ChapterEventData data2 = new ChapterEventData();
        // The click-word object is built before the event that takes it, and its four strings are
        // passed as written.
        ClickWordData word = new ClickWordData("ci_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is a comma-joined pair whose first slot is the literal NULL here,
        // while Chapter9_Data fills both slots with ids.
        data2.SetClickWordData("NULL,c96-02", word, "02");
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c96-03", "03", string.Empty, "Bone 17");
        ChapterEventData data4 = new ChapterEventData();
        // Assigning a new object to the local word only rebinds the variable; the ClickWordData
        // already handed to data2 is a different object and is not changed.
        word = new ClickWordData("lian_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data4.SetClickWordData("NULL,c96-04", word, "04");
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c96-05", "05", string.Empty, "Bone 33");
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c96-06", "06", string.Empty, "Bone 15");
        ChapterEventData data7 = new ChapterEventData();
        word = new ClickWordData("hu_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data7.SetClickWordData("NULL,c96-07", word, "07");
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c96-08", "08", string.Empty, "Bone 18");
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c96-09", "09", string.Empty, "Bone 19");
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c96-10", "10", string.Empty, "Bone 17");
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c96-11", "11", string.Empty, "Bone 19");
        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c96-12", "12", string.Empty, "Bone 7");
        ChapterEventData data13 = new ChapterEventData();
        word = new ClickWordData("jue_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data13.SetClickWordData("NULL,c96-13", word, "13");
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c96-14", "14", string.Empty, "Bone 35");
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c96-15", "15", string.Empty, "Bone 62");
        ChapterEventData data16 = new ChapterEventData();
        word = new ClickWordData("mi_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c96-16", word, "16");
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c96-17", "17", string.Empty, "Bone 17");
        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c96-18", "18", string.Empty, "Bone 38");
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c96-19", "19", string.Empty, "Bone 55");
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c96-20", "20", string.Empty, "Bone 55");
        ChapterEventData data21 = new ChapterEventData();
        word = new ClickWordData("nu_96_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data21.SetClickWordData("NULL,c96-21", word, "21");
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c96-22", "22", string.Empty, "Bone 13");
        // The list is created only after every event is built, so if a setter throws,
        // EventDataList keeps its earlier value and GetData tries again on the next call while it
        // is null.
        EventDataList = new List<ChapterEventData>();
        // Events are not returned in the order they were constructed. Only these Add calls fix the
        // sequence, so an event built above but not added here never reaches callers.
        EventDataList.Add(item);
        EventDataList.Add(data2);
        EventDataList.Add(data3);
        EventDataList.Add(data4);
        EventDataList.Add(data5);
        EventDataList.Add(data6);
        EventDataList.Add(data7);
        EventDataList.Add(data8);
        EventDataList.Add(data9);
        EventDataList.Add(data10);
        EventDataList.Add(data11);
        EventDataList.Add(data12);
        EventDataList.Add(data13);
        EventDataList.Add(data14);
        EventDataList.Add(data15);
        EventDataList.Add(data16);
        EventDataList.Add(data17);
        EventDataList.Add(data17);
        EventDataList.Add(data18);
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data21);
        EventDataList.Add(data22);
    }
}
