/*
 * Builds and caches the ordered event sequence for chapter 98 as a static list of
 * ChapterEventData. GetData builds the list through SetData on first use, detected by the field
 * being null, and returns the shared list afterward. SetData configures each event as a
 * single-person step, a click-word step or an aside step, then assigns a new list whose Add order
 * is the order callers receive.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter98_Data
{
	/// <summary>
	/// Static and shared by all callers; null until the first build, then replaced wholesale
	/// whenever SetData runs.
	/// </summary>
	private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Does nothing; no instance state exists, so all access goes through the static methods.
    /// </summary>
    public Chapter98_Data()
    {
    }

    public static List<ChapterEventData> GetData()
    {
        // Only a null field triggers construction. A non-null list is returned as is, so later
        // calls to GetData never rebuild it.
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Public and callable at any time; each call creates new event objects and a new list, leaving
    /// lists obtained earlier unchanged.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData item = new ChapterEventData();
        // Positional arguments: a c98-NN id, a two-digit step key matching the id suffix, an empty
        // third string and a "Bone N" string.
        item.SetSinglePersonData("c98-01", "01", string.Empty, "Bone 13");
        ChapterEventData data2 = new ChapterEventData();
        data2.SetSinglePersonData("c98-02", "02", string.Empty, "Bone 57");
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c98-03", "03", string.Empty, "Bone 55");
        ChapterEventData data4 = new ChapterEventData();
        // The four strings are passed to ClickWordData exactly as written; only the first differs
        // between this chapter's click words.
        ClickWordData word = new ClickWordData("an_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument is a comma-joined pair, here the literal NULL followed by the event
        // id, and the third is the step number.
        data4.SetClickWordData("NULL,c98-04", word, "04");
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c98-05", "05", string.Empty, "Bone 67");
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c98-06", "06", string.Empty, "Bone 67");
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c98-07", "07", string.Empty, "Bone 67");
        ChapterEventData data8 = new ChapterEventData();
        // Reassigning the local word does not touch data4; that event keeps the object it was
        // given, and data8 gets this new one.
        word = new ClickWordData("ting_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data8.SetClickWordData("NULL,c98-08", word, "08");
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c98-09", "09", string.Empty, "Bone 34");
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c98-10", "10", string.Empty, "Bone 55");
        ChapterEventData data11 = new ChapterEventData();
        word = new ClickWordData("dai_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data11.SetClickWordData("NULL,c98-11", word, "11");
        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c98-12", "12", string.Empty, "Bone 17");
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c98-13", "13", string.Empty, "Bone 39");
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c98-14", "14", string.Empty, "Bone 74");
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c98-15", "15", string.Empty, "Bone 75");
        ChapterEventData data16 = new ChapterEventData();
        word = new ClickWordData("di_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c98-16", word, "16");
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c98-17", "17", string.Empty, "Bone 76");
        ChapterEventData data18 = new ChapterEventData();
        word = new ClickWordData("tui_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data18.SetClickWordData("NULL,c98-18", word, "18");
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c98-19", "19", string.Empty, "Bone 64");
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c98-20", "20", string.Empty, "Bone 20");
        ChapterEventData data21 = new ChapterEventData();
        word = new ClickWordData("gua_98_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        data21.SetClickWordData("NULL,c98-21", word, "21");
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c98-22", "22", string.Empty, "Bone 51");
        ChapterEventData data23 = new ChapterEventData();
        // SetAsideData takes only an id and a step key, with no third string and no "Bone N"
        // value, unlike SetSinglePersonData.
        data23.SetAsideData("c98-23", "23");
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c98-24", "24", string.Empty, "Bone 56");
        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c98-25", "25", string.Empty, "Bone 58");
        ChapterEventData data26 = new ChapterEventData();
        // The last built event is also an aside, passed the same id and step-key pair shape as the
        // earlier aside.
        data26.SetAsideData("c98-26", "26");
        // The list is assigned only after every event is configured, so a throwing setter leaves
        // the field unchanged and GetData retries while it stays null.
        EventDataList = new List<ChapterEventData>();
        // The sequence callers see is fixed here by Add order alone; constructing an event above
        // without adding it leaves it out of the chapter.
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
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
        EventDataList.Add(data26);
    }
}
