/*
 * Lazily produces the chapter 60 event list and keeps it in the static EventDataList field.
 * GetData calls SetData only while that field is null, so later calls return the same cached list.
 * SetData mixes single-person events with click-word events and then adds them to a new list in
 * call order. The sequence ends with a single-person event rather than an aside.
 */
using System.Collections.Generic;

public class Chapter60_Data
{

    /// <summary>
    /// This static field holds the cache. Calling SetData again overwrites it with a new list of
    /// new objects.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Returns the cached list itself, so modifications by one caller are seen by all later ones.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Public, so calling it directly rebuilds every event and replaces the cache. References from
    /// earlier GetData calls keep the old list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData CEdata;

        CEdata = new ChapterEventData();
        // Single-person events pass the id, a matching two-digit string, an empty third argument
        // and a fourth string forwarded unchanged.
        CEdata.SetSinglePersonData("c60-01", "01", "", "Bone 21");
        ChapterEventData CEdata2 = new ChapterEventData();
        CEdata2.SetSinglePersonData("c60-02", "02", "", "Bone 19");
        ChapterEventData CEdata3 = new ChapterEventData();
        CEdata3.SetSinglePersonData("c60-03", "03", "", "Bone 21");

        ChapterEventData CEdata4 = new ChapterEventData();
        // Every ClickWordData in this chapter shares the same last three arguments, so a new click
        // event changes only the first string.
        ClickWordData moveData = new ClickWordData("zhu_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The id argument is the literal NULL joined to c60-04 by a comma, and "04" repeats the
        // suffix.
        CEdata4.SetClickWordData("NULL,c60-04", moveData, "04");

        ChapterEventData CEdata5 = new ChapterEventData();
        CEdata5.SetSinglePersonData("c60-05", "05", "", "Bone 37");

        ChapterEventData CEdata6 = new ChapterEventData();
        moveData = new ClickWordData("shou_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata6.SetClickWordData("NULL,c60-06", moveData, "06");

        ChapterEventData CEdata7 = new ChapterEventData();
        CEdata7.SetSinglePersonData("c60-07", "07", "", "Bone 11");
        // CEdata8 is created here but configured only after moveData is reassigned below. Until
        // SetClickWordData runs on it, it is just a default ChapterEventData.
        ChapterEventData CEdata8 = new ChapterEventData();

        // Reassigning moveData to a new object leaves the ClickWordData already given to CEdata6
        // unchanged.
        moveData = new ClickWordData("geng_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata8.SetClickWordData("NULL,c60-08", moveData, "08");


        ChapterEventData CEdata9 = new ChapterEventData();
        CEdata9.SetSinglePersonData("c60-09", "09", "", "Bone 59");
        ChapterEventData CEdata10 = new ChapterEventData();
        CEdata10.SetSinglePersonData("c60-10", "10", "", "Bone 40");
        ChapterEventData CEdata11 = new ChapterEventData();
        moveData = new ClickWordData("jing_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata11.SetClickWordData("NULL,c60-11", moveData, "11");

        ChapterEventData CEdata12 = new ChapterEventData();
        CEdata12.SetSinglePersonData("c60-12", "12", "", "Bone 46");
        ChapterEventData CEdata13 = new ChapterEventData();
        CEdata13.SetSinglePersonData("c60-13", "13", "", "Bone 7");
        // As with CEdata8, this event is created first and configured only after the new
        // ClickWordData is built.
        ChapterEventData CEdata14 = new ChapterEventData();

        moveData = new ClickWordData("sheng_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata14.SetClickWordData("NULL,c60-14", moveData, "14");


        ChapterEventData CEdata15 = new ChapterEventData();
        CEdata15.SetSinglePersonData("c60-15", "15", "", "Bone 11");
        ChapterEventData CEdata16 = new ChapterEventData();
        CEdata16.SetSinglePersonData("c60-16", "16", "", "Bone 11");
        ChapterEventData CEdata17 = new ChapterEventData();
        CEdata17.SetSinglePersonData("c60-17", "17", "", "Bone 9");
        ChapterEventData CEdata18 = new ChapterEventData();
        CEdata18.SetSinglePersonData("c60-18", "18", "", "Bone 47");
        // There is no CEdata19, so CEdata20 carries c60-19. After this point the variable suffixes
        // run ahead of the ids.
        ChapterEventData CEdata20 = new ChapterEventData();
        CEdata20.SetSinglePersonData("c60-19", "19", "", "Bone 47");
        // CEdata21 is created here and configured after the blank line, with id c60-20.
        ChapterEventData CEdata21 = new ChapterEventData();

        moveData = new ClickWordData("wei_60_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata21.SetClickWordData("NULL,c60-20", moveData, "20");

        ChapterEventData CEdata26 = new ChapterEventData();
        CEdata26.SetSinglePersonData("c60-21", "21", "", "Bone 19");
        ChapterEventData CEdata27 = new ChapterEventData();
        CEdata27.SetSinglePersonData("c60-22", "22", "", "Bone 21");
        ChapterEventData CEdata29 = new ChapterEventData();
        CEdata29.SetSinglePersonData("c60-23", "23", "", "Bone 34");
        ChapterEventData CEdata31 = new ChapterEventData();
        // This final event is a single-person event, unlike the asides that close chapters 57, 58
        // and 59.
        CEdata31.SetSinglePersonData("c60-24", "24", "", "Bone 27");

        // The list is assigned only after every event is configured, and the Add order below is
        // the order callers see.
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

    }

}
