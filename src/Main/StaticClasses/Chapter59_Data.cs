/*
 * Lazily assembles and caches the chapter 59 events. GetData runs SetData when the static
 * EventDataList is still null and otherwise returns the cached list. SetData configures a sequence
 * of single-person events interleaved with click-word events, ends with an aside event, and stores
 * them in a new list in the order they are added.
 */
using System.Collections.Generic;

public class Chapter59_Data
{

    /// <summary>
    /// Static cache for this chapter. It is null before the first build and replaced on every later
    /// SetData call.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    /// <summary>
    /// The first call constructs the list, and any further call returns that same instance without
    /// copying it.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// This method is public, so calling it directly rebuilds the events and replaces the cached
    /// list. Earlier GetData results still refer to the old list.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData CEdata;

        CEdata = new ChapterEventData();
        // Single-person events pass the id, a two-digit string matching its suffix, an empty third
        // argument and a fourth string forwarded as written.
        CEdata.SetSinglePersonData("c59-01", "01", "", "Bone 37");
        ChapterEventData CEdata2 = new ChapterEventData();
        CEdata2.SetSinglePersonData("c59-02", "02", "", "Bone 7");
        ChapterEventData CEdata3 = new ChapterEventData();
        CEdata3.SetSinglePersonData("c59-03", "03", "", "Bone 37");

        ChapterEventData CEdata4 = new ChapterEventData();
        // Click-word events in this chapter all share the same last three ClickWordData arguments,
        // and only the first string changes.
        ClickWordData moveData = new ClickWordData("da_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The id argument joins the literal NULL and c59-04 with a comma. The "04" at the end
        // repeats that suffix.
        CEdata4.SetClickWordData("NULL,c59-04", moveData, "04");

        ChapterEventData CEdata5 = new ChapterEventData();
        // This fourth argument is a plain number string, not the "Bone N" form. It is passed
        // through without change.
        CEdata5.SetSinglePersonData("c59-05", "05", "", "321");

        ChapterEventData CEdata6 = new ChapterEventData();
        // moveData gets a newly constructed object, so the ClickWordData passed to CEdata4 is not
        // altered by this reassignment.
        moveData = new ClickWordData("chui_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata6.SetClickWordData("NULL,c59-06", moveData, "06");

        ChapterEventData CEdata7 = new ChapterEventData();
        // This is another plain number string in the fourth position, different from the one in
        // CEdata5. Both are forwarded as written.
        CEdata7.SetSinglePersonData("c59-07", "07", "", "3245");
        ChapterEventData CEdata8 = new ChapterEventData();
        CEdata8.SetSinglePersonData("c59-08", "08", "", "Bone 37");
        ChapterEventData CEdata9 = new ChapterEventData();
        moveData = new ClickWordData("jie_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata9.SetClickWordData("NULL,c59-09", moveData, "09");
        ChapterEventData CEdata10 = new ChapterEventData();
        CEdata10.SetSinglePersonData("c59-10", "10", "", "Bone 49");
        ChapterEventData CEdata11 = new ChapterEventData();
        CEdata11.SetSinglePersonData("c59-11", "11", "", "Bone 3");
        ChapterEventData CEdata12 = new ChapterEventData();
        CEdata12.SetSinglePersonData("c59-12", "12", "", "Bone 12");
        ChapterEventData CEdata13 = new ChapterEventData();
        moveData = new ClickWordData("qian_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata13.SetClickWordData("NULL,c59-13", moveData, "13");

        ChapterEventData CEdata14 = new ChapterEventData();
        CEdata14.SetSinglePersonData("c59-14", "14", "", "Bone 3");
        ChapterEventData CEdata15 = new ChapterEventData();
        CEdata15.SetSinglePersonData("c59-15", "15", "", "Bone 61");
        ChapterEventData CEdata16 = new ChapterEventData();
        moveData = new ClickWordData("hou_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata16.SetClickWordData("NULL,c59-16", moveData, "16");
        ChapterEventData CEdata17 = new ChapterEventData();
        CEdata17.SetSinglePersonData("c59-17", "17", "", "Bone 9");
        ChapterEventData CEdata18 = new ChapterEventData();
        CEdata18.SetSinglePersonData("c59-18", "18", "", "Bone 56");
        // No CEdata19 exists, so CEdata20 holds c59-19. From here on the variable suffixes are
        // ahead of the event numbers.
        ChapterEventData CEdata20 = new ChapterEventData();
        CEdata20.SetSinglePersonData("c59-19", "19", "", "Bone 38");
        ChapterEventData CEdata21 = new ChapterEventData();
        CEdata21.SetSinglePersonData("c59-20", "20", "", "Bone 56");
        ChapterEventData CEdata26 = new ChapterEventData();
        CEdata26.SetSinglePersonData("c59-21", "21", "", "Bone 7");
        ChapterEventData CEdata27 = new ChapterEventData();
        CEdata27.SetSinglePersonData("c59-22", "22", "", "Bone 19");
        ChapterEventData CEdata29 = new ChapterEventData();
        CEdata29.SetSinglePersonData("c59-23", "23", "", "Bone 19");
        ChapterEventData CEdata31 = new ChapterEventData();
        // This is a late click-word event in the sequence, held by CEdata31 with id c59-24.
        moveData = new ClickWordData("ye_59_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata31.SetClickWordData("NULL,c59-24", moveData, "24");
        ChapterEventData CEdata34 = new ChapterEventData();
        CEdata34.SetSinglePersonData("c59-25", "25", "", "Bone 19");
        ChapterEventData CEdata37 = new ChapterEventData();
        // The chapter finishes with an aside event that takes only its id and suffix.
        CEdata37.SetAsideData("c59-26", "26");

        // The list is assigned only after every event object is configured. The Add calls below
        // determine the order callers iterate.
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
        EventDataList.Add(CEdata37);
    }

}
