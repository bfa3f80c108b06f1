/*
 * Supplies the chapter 58 event list, built once and then served from the static EventDataList
 * field. GetData triggers SetData only while that field is null. SetData first configures two
 * click-word events, then a run of single-person events, more click-word events and a final aside.
 * It then adds them to a new list in call order.
 */
using System.Collections.Generic;

public class Chapter58_Data
{

    /// <summary>
    /// Cached list shared by all GetData callers. It is null until first built and is swapped for a
    /// new list whenever SetData runs again.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Hands out the cached list itself, so changes a caller makes to it are visible to later
    /// callers.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Calling this method directly rebuilds every event and replaces the cache, while references
    /// obtained earlier keep pointing at the previous list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData CEdata;
        CEdata = new ChapterEventData();
        // Unlike the neighbouring chapters, this one starts with a click-word event. Here moveData
        // is declared and receives its first ClickWordData.
        ClickWordData moveData = new ClickWordData("ba_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument combines NULL and the event id with a comma, and "01" echoes the id's
        // suffix.
        CEdata.SetClickWordData("NULL,c58-01", moveData, "01");

        ChapterEventData CEdata2 = new ChapterEventData();
        // A new ClickWordData replaces the one in moveData, so the object already given to CEdata
        // keeps its own first string.
        moveData = new ClickWordData("jiao_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata2.SetClickWordData("NULL,c58-02", moveData, "02");

        ChapterEventData CEdata3 = new ChapterEventData();
        // These four consecutive single-person events use the same fourth argument and differ only
        // in id and in the two-digit string.
        CEdata3.SetSinglePersonData("c58-03", "03", "", "Bone 47");
        ChapterEventData CEdata4 = new ChapterEventData();
        CEdata4.SetSinglePersonData("c58-04", "04", "", "Bone 47");
        ChapterEventData CEdata5 = new ChapterEventData();
        CEdata5.SetSinglePersonData("c58-05", "05", "", "Bone 47");
        ChapterEventData CEdata6 = new ChapterEventData();
        CEdata6.SetSinglePersonData("c58-06", "06", "", "Bone 47");


        ChapterEventData CEdata7 = new ChapterEventData();
        moveData = new ClickWordData("yu_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata7.SetClickWordData("NULL,c58-07", moveData, "07");
        ChapterEventData CEdata8 = new ChapterEventData();
        CEdata8.SetSinglePersonData("c58-08", "08", "", "Bone 9");
        ChapterEventData CEdata9 = new ChapterEventData();
        CEdata9.SetSinglePersonData("c58-09", "09", "", "Bone 40");
        ChapterEventData CEdata10 = new ChapterEventData();
        CEdata10.SetSinglePersonData("c58-10", "10", "", "Bone 40");
        ChapterEventData CEdata11 = new ChapterEventData();
        moveData = new ClickWordData("deng_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata11.SetClickWordData("NULL,c58-11", moveData, "11");

        ChapterEventData CEdata12 = new ChapterEventData();
        CEdata12.SetSinglePersonData("c58-12", "12", "", "Bone 27");
        ChapterEventData CEdata13 = new ChapterEventData();
        moveData = new ClickWordData("shan_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata13.SetClickWordData("NULL,c58-13", moveData, "13");

        ChapterEventData CEdata14 = new ChapterEventData();
        CEdata14.SetSinglePersonData("c58-14", "14", "", "Bone 30");
        ChapterEventData CEdata15 = new ChapterEventData();
        CEdata15.SetSinglePersonData("c58-15", "15", "", "Bone 3");
        ChapterEventData CEdata16 = new ChapterEventData();
        CEdata16.SetSinglePersonData("c58-16", "16", "", "Bone 11");
        ChapterEventData CEdata17 = new ChapterEventData();
        // The fourth argument here is the literal text EVENT rather than a "Bone N" value.
        // ChapterEventData receives it unchanged.
        CEdata17.SetSinglePersonData("c58-17", "17", "", "EVENT");
        ChapterEventData CEdata18 = new ChapterEventData();
        CEdata18.SetSinglePersonData("c58-18", "18", "", "Bone 10");
        // CEdata20 carries c58-19, and from here on variable suffixes no longer equal the event
        // numbers.
        ChapterEventData CEdata20 = new ChapterEventData();
        moveData = new ClickWordData("yue_58_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata20.SetClickWordData("NULL,c58-19", moveData, "19");

        ChapterEventData CEdata21 = new ChapterEventData();
        CEdata21.SetSinglePersonData("c58-20", "20", "", "Bone 7");
        ChapterEventData CEdata26 = new ChapterEventData();
        // This is the second event with EVENT as its fourth argument.
        CEdata26.SetSinglePersonData("c58-21", "21", "", "EVENT");
        ChapterEventData CEdata27 = new ChapterEventData();
        CEdata27.SetSinglePersonData("c58-22", "22", "", "Bone 13");
        ChapterEventData CEdata29 = new ChapterEventData();
        CEdata29.SetSinglePersonData("c58-23", "23", "", "Bone 7");
        ChapterEventData CEdata31 = new ChapterEventData();
        CEdata31.SetSinglePersonData("c58-24", "24", "", "Bone 37");
        ChapterEventData CEdata34 = new ChapterEventData();
        // The chapter closes with an aside event, which takes only the id and its suffix.
        CEdata34.SetAsideData("c58-25", "25");

        // The new list is assigned only after all events exist. The Add sequence below fixes the
        // order callers read.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(CEdata);
        EventDataList.Add(CEdata2);
        EventDataList.Add(CEdata3);
        EventDataList.Add(CEdata4);
        EventDataList.Add(CEdata5);
        EventDataList.Add(CEdata6);
        EventDataList.Add(CEdata7);
        EventDataList.Add(CEdata8);
        EventDataList.Add(CEdata9);
        EventDataList.Add(CEdata10);
        EventDataList.Add(CEdata11);
        EventDataList.Add(CEdata12);
        EventDataList.Add(CEdata13);
        EventDataList.Add(CEdata14);
        EventDataList.Add(CEdata15);
        EventDataList.Add(CEdata16);
        EventDataList.Add(CEdata17);
        EventDataList.Add(CEdata17);
        EventDataList.Add(CEdata18);
        EventDataList.Add(CEdata20);
        EventDataList.Add(CEdata21);
        EventDataList.Add(CEdata26);
        EventDataList.Add(CEdata27);
        EventDataList.Add(CEdata29);
        EventDataList.Add(CEdata31);
        EventDataList.Add(CEdata34);

    }

}
