/*
 * Builds the ordered list of chapter 56 events on first request and caches it in a static field.
 * GetData runs SetData only while EventDataList is null, so later calls skip construction and get
 * the same list back. SetData configures each ChapterEventData through SetSinglePersonData or
 * SetClickWordData, then adds them to a new list. Callers see the order of the Add calls, not the
 * order implied by the variable names.
 */
using System.Collections.Generic;

public class Chapter56_Data
{

    /// <summary>
    /// Holds the cached events. It stays null until SetData first runs and is replaced by a new
    /// list whenever SetData is called again.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Returns the cached list itself, not a copy, so a caller that adds or removes entries changes
    /// what every later caller receives.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Because this method is public it can be called directly. Doing so builds new event objects
    /// and a new list, while lists handed out by earlier GetData calls still refer to the old
    /// instance.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData CEdata;

        CEdata = new ChapterEventData();
        // Single-person events pass an id of the form c56-NN, a two-digit string equal to that
        // id's suffix, an empty third argument and a fourth string. ChapterEventData receives
        // these values unchanged.
        CEdata.SetSinglePersonData("c56-01", "01", "", "Bone 81");
        ChapterEventData CEdata2 = new ChapterEventData();
        CEdata2.SetSinglePersonData("c56-02", "02", "", "Bone 79");
        ChapterEventData CEdata3 = new ChapterEventData();
        CEdata3.SetSinglePersonData("c56-03", "03", "", "Bone 81");

        ChapterEventData CEdata4 = new ChapterEventData();
        // Every ClickWordData in this chapter has the same second, third and fourth arguments and
        // differs only in its first string. A new click event therefore needs only its own first
        // argument.
        var moveData = new ClickWordData("chai_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The first argument joins two values with a comma, with the literal text NULL ahead of
        // the event id. The last argument repeats the id's two-digit suffix, for example "04" for
        // c56-04.
        CEdata4.SetClickWordData("NULL,c56-04", moveData, "04");

        ChapterEventData CEdata5 = new ChapterEventData();
        CEdata5.SetSinglePersonData("c56-05", "05", "", "Bone 14");

        ChapterEventData CEdata6 = new ChapterEventData();
        CEdata6.SetSinglePersonData("c56-06", "06", "", "Bone 81");
        ChapterEventData CEdata7 = new ChapterEventData();
        CEdata7.SetSinglePersonData("c56-07", "07", "", "Bone 14");

        ChapterEventData CEdata8 = new ChapterEventData();
        CEdata8.SetSinglePersonData("c56-08", "08", "", "Bone 23");

        ChapterEventData CEdata9 = new ChapterEventData();
        // moveData gets a newly constructed ClickWordData before each reuse. Reassigning the
        // variable changes which object it names and leaves the object already passed to CEdata4
        // as it was.
        moveData = new ClickWordData("pu_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata9.SetClickWordData("NULL,c56-09", moveData, "09");
        ChapterEventData CEdata10 = new ChapterEventData();
        moveData = new ClickWordData("mie_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata10.SetClickWordData("NULL,c56-10", moveData, "10");
        ChapterEventData CEdata11 = new ChapterEventData();
        CEdata11.SetSinglePersonData("c56-11", "11", "", "Bone 23");
        ChapterEventData CEdata12 = new ChapterEventData();
        moveData = new ClickWordData("de_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata12.SetClickWordData("NULL,c56-12", moveData, "12");
        ChapterEventData CEdata13 = new ChapterEventData();
        moveData = new ClickWordData("yi_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata13.SetClickWordData("NULL,c56-13", moveData, "13");
        ChapterEventData CEdata14 = new ChapterEventData();
        CEdata14.SetSinglePersonData("c56-14", "14", "", "Bone 87");


        ChapterEventData CEdata15 = new ChapterEventData();
        CEdata15.SetSinglePersonData("c56-15", "15", "", "Bone 93");
        ChapterEventData CEdata16 = new ChapterEventData();
        CEdata16.SetSinglePersonData("c56-16", "16", "", "Bone 10");
        ChapterEventData CEdata17 = new ChapterEventData();
        CEdata17.SetSinglePersonData("c56-17", "17", "", "Bone 7");
        ChapterEventData CEdata18 = new ChapterEventData();
        CEdata18.SetSinglePersonData("c56-18", "18", "", "Bone 9");
        // From here on, variable suffixes no longer match event ids. CEdata20 carries c56-19 and
        // CEdata21 carries c56-20, so edits should follow the id strings rather than the variable
        // names.
        ChapterEventData CEdata20 = new ChapterEventData();
        CEdata20.SetSinglePersonData("c56-19", "19", "", "Bone 20");
        ChapterEventData CEdata21 = new ChapterEventData();
        moveData = new ClickWordData("pa_56_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata21.SetClickWordData("NULL,c56-20", moveData, "20");
        ChapterEventData CEdata26 = new ChapterEventData();
        CEdata26.SetSinglePersonData("c56-21", "21", "", "Bone 12");
        ChapterEventData CEdata27 = new ChapterEventData();
        CEdata27.SetSinglePersonData("c56-22", "22", "", "Bone 12");
        ChapterEventData CEdata29 = new ChapterEventData();
        CEdata29.SetSinglePersonData("c56-23", "23", "", "Bone 87");
        ChapterEventData CEdata31 = new ChapterEventData();
        CEdata31.SetSinglePersonData("c56-24", "24", "", "Bone 76");
        ChapterEventData CEdata34 = new ChapterEventData();
        CEdata34.SetSinglePersonData("c56-25", "25", "", "Bone 12");
        ChapterEventData CEdata37 = new ChapterEventData();
        CEdata37.SetSinglePersonData("c56-26", "26", "", "Bone 77");
        ChapterEventData CEdata38 = new ChapterEventData();
        CEdata38.SetSinglePersonData("c56-27", "27", "", "Bone 31");

        // The list is created and assigned only after every event above has been configured.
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
        // CEdata20 goes in the slot after CEdata18, which matches its c56-19 id rather than its
        // name.
        EventDataList.Add(CEdata20);
        EventDataList.Add(CEdata21);
        EventDataList.Add(CEdata26);
        EventDataList.Add(CEdata27);
        EventDataList.Add(CEdata29);
        EventDataList.Add(CEdata31);
        EventDataList.Add(CEdata34);
        EventDataList.Add(CEdata37);
        EventDataList.Add(CEdata38);

    }

}
