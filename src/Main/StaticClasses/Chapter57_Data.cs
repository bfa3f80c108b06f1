/*
 * Lazily creates and caches the ordered chapter 57 event list. GetData calls SetData only while
 * the static EventDataList is null and afterwards returns that same list. SetData opens and closes
 * the sequence with SetAsideData events. In between it mixes single-person events with click-word
 * events, and each click-word event gets its own ClickWordData.
 */
using System.Collections.Generic;

public class Chapter57_Data
{

    /// <summary>
    /// This is the shared cache for the chapter. A later call to SetData replaces it with a new
    /// list.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    /// <summary>
    /// On the first call this builds the list, and every later call returns the same instance
    /// unchanged.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }


    public static void SetData()
    {
        ChapterEventData CEdata;
        
        CEdata = new ChapterEventData();
        // Aside events take only an id and a two-digit string matching the id's suffix, here
        // c57-01 and "01".
        CEdata.SetAsideData("c57-01", "01");
        ChapterEventData CEdata2 = new ChapterEventData();
        CEdata2.SetSinglePersonData("c57-02", "02", "", "Bone 9");
        ChapterEventData CEdata3 = new ChapterEventData();
        // This fourth argument is a bare number string rather than the "Bone N" form used by
        // neighbouring events. It is passed as written.
        CEdata3.SetSinglePersonData("c57-03", "03", "", "324");

        ChapterEventData CEdata4 = new ChapterEventData();
        // The first ClickWordData is declared with its type here. Later click events reassign
        // moveData to a new object rather than modifying this one.
        ClickWordData moveData = new ClickWordData("re_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The id argument pairs the literal NULL with this event's id, separated by a comma. The
        // trailing "04" repeats the id's suffix.
        CEdata4.SetClickWordData("NULL,c57-04", moveData, "04");

        ChapterEventData CEdata5 = new ChapterEventData();
        CEdata5.SetSinglePersonData("c57-05", "05", "", "Bone 7");

        ChapterEventData CEdata6 = new ChapterEventData();
        moveData = new ClickWordData("jiao_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata6.SetClickWordData("NULL,c57-06", moveData, "06");

        ChapterEventData CEdata7 = new ChapterEventData();
        CEdata7.SetSinglePersonData("c57-07", "07", "", "Bone 7");
        ChapterEventData CEdata8 = new ChapterEventData();
        CEdata8.SetSinglePersonData("c57-08", "08", "", "Bone 17");
        ChapterEventData CEdata9 = new ChapterEventData();
        moveData = new ClickWordData("luo_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata9.SetClickWordData("NULL,c57-09", moveData, "09");
        ChapterEventData CEdata10 = new ChapterEventData();
        CEdata10.SetSinglePersonData("c57-10", "10", "", "Bone 17");
        ChapterEventData CEdata11 = new ChapterEventData();
        CEdata11.SetSinglePersonData("c57-11", "11", "", "Bone 12");
        ChapterEventData CEdata12 = new ChapterEventData();
        moveData = new ClickWordData("shao_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata12.SetClickWordData("NULL,c57-12", moveData, "12");
        ChapterEventData CEdata13 = new ChapterEventData();
        CEdata13.SetSinglePersonData("c57-13", "13", "", "324");
        ChapterEventData CEdata14 = new ChapterEventData();
        // This word string carries a 2 after its first part, which distinguishes it from the one
        // used by CEdata6.
        moveData = new ClickWordData("jiao2_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata14.SetClickWordData("NULL,c57-14", moveData, "14");


        ChapterEventData CEdata15 = new ChapterEventData();
        CEdata15.SetSinglePersonData("c57-15", "15", "", "Bone 9");
        ChapterEventData CEdata16 = new ChapterEventData();
        CEdata16.SetSinglePersonData("c57-16", "16", "", "Bone 7");
        ChapterEventData CEdata17 = new ChapterEventData();
        moveData = new ClickWordData("qi_57_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        CEdata17.SetClickWordData("NULL,c57-17", moveData, "17");
        ChapterEventData CEdata18 = new ChapterEventData();
        CEdata18.SetSinglePersonData("c57-18", "18", "", "Bone 7");
        ChapterEventData CEdata20 = new ChapterEventData();
        // CEdata20 holds c57-19 because no CEdata19 exists. From here on the variable suffixes run
        // ahead of the ids.
        CEdata20.SetSinglePersonData("c57-19", "19", "", "Bone 47");
        ChapterEventData CEdata21 = new ChapterEventData();
        CEdata21.SetSinglePersonData("c57-20", "20", "", "Bone 48");
        ChapterEventData CEdata26 = new ChapterEventData();
        CEdata26.SetSinglePersonData("c57-21", "21", "", "Bone 48");
        ChapterEventData CEdata27 = new ChapterEventData();
        CEdata27.SetSinglePersonData("c57-22", "22", "", "Bone 50");
        ChapterEventData CEdata29 = new ChapterEventData();
        // The chapter ends with an aside event, c57-23.
        CEdata29.SetAsideData("c57-23", "23");

        // The list is assigned only once all events are configured. Its order is set purely by the
        // Add calls that follow.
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

    }

}
