/*
 * Provides the chapter 53 event sequence through the same lazy cache as the other chapters. The
 * first GetData call finds the static list null and runs SetData, and every later call returns
 * that stored list. SetData builds each step as a ChapterEventData set up either as a
 * single-person entry with a bone name or as a click-word entry wrapping a ClickWordData. It then
 * appends the steps in order. Unlike chapters 51 and 52, this chapter has no aside step.
 */
using System.Collections.Generic;

public class Chapter53_Data
{
    /// <summary>
    /// Stays null until it is built, which is the only condition GetData checks before returning
    /// it.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    /// <summary>
    /// Hands back the shared instance, so a caller that edits it changes what all later callers
    /// get.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }

    /// <summary>
    /// Calling this again builds new objects and a new list and overwrites the field.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData event01 = new ChapterEventData();
        event01.SetSinglePersonData("c53-01", "01", string.Empty, "Bone 10");

        ChapterEventData event02 = new ChapterEventData();
        // This is the first click-word step; the first argument is the only one that changes
        // between click-word entries in this chapter.
        ClickWordData wordData01 = new ClickWordData("tong4_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        // The key is the chapter key behind a literal "NULL," prefix, while the label matches the
        // step number.
        event02.SetClickWordData("NULL,c53-02", wordData01, "02");

        ChapterEventData event03 = new ChapterEventData();
        event03.SetSinglePersonData("c53-03", "03", string.Empty, "Bone 9");

        ChapterEventData event04 = new ChapterEventData();
        event04.SetSinglePersonData("c53-04", "04", string.Empty, "Bone 3");

        ChapterEventData event05 = new ChapterEventData();
        event05.SetSinglePersonData("c53-05", "05", string.Empty, "Bone 7");

        ChapterEventData event06 = new ChapterEventData();
        // A fresh ClickWordData is assigned to the same local, and event02 keeps the object it
        // already received.
        wordData01 = new ClickWordData("ding_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event06.SetClickWordData("NULL,c53-06", wordData01, "06");

        ChapterEventData event07 = new ChapterEventData();
        event07.SetSinglePersonData("c53-07", "07", string.Empty, "Bone");

        ChapterEventData event08 = new ChapterEventData();
        event08.SetSinglePersonData("c53-08", "08", string.Empty, "Bone 11");

        ChapterEventData event09 = new ChapterEventData();
        event09.SetSinglePersonData("c53-09", "09", string.Empty, "Bone 20");

        ChapterEventData event10 = new ChapterEventData();
        wordData01 = new ClickWordData("xun_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event10.SetClickWordData("NULL,c53-10", wordData01, "10");

        ChapterEventData event11 = new ChapterEventData();
        event11.SetSinglePersonData("c53-11", "11", string.Empty, "Bone 11");

        ChapterEventData event12 = new ChapterEventData();
        event12.SetSinglePersonData("c53-12", "12", string.Empty, "Bone 9");

        ChapterEventData event13 = new ChapterEventData();
        event13.SetSinglePersonData("c53-13", "13", string.Empty, "Bone 10");

        ChapterEventData event14 = new ChapterEventData();
        event14.SetSinglePersonData("c53-14", "14", string.Empty, "Bone 9");

        ChapterEventData event15 = new ChapterEventData();
        // The first argument "tong1_53_Zi" differs from the "tong4_53_Zi" used at step 02, so the
        // two steps pass different strings despite the shared stem.
        wordData01 = new ClickWordData("tong1_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event15.SetClickWordData("NULL,c53-15", wordData01, "15");

        ChapterEventData event16 = new ChapterEventData();
        event16.SetSinglePersonData("c53-16", "16", string.Empty, "Bone 3");

        ChapterEventData event17 = new ChapterEventData();
        wordData01 = new ClickWordData("bu_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event17.SetClickWordData("NULL,c53-17", wordData01, "17");

        ChapterEventData event18 = new ChapterEventData();
        event18.SetSinglePersonData("c53-18", "18", string.Empty, "Bone 8");

        // The variables skip event19, so event20 holds "c53-19" and each later name is one ahead
        // of its key.
        ChapterEventData event20 = new ChapterEventData();
        event20.SetSinglePersonData("c53-19", "19", string.Empty, "Bone 13");

        ChapterEventData event21 = new ChapterEventData();
        event21.SetSinglePersonData("c53-20", "20", string.Empty, "Bone 11");

        ChapterEventData event22 = new ChapterEventData();
        wordData01 = new ClickWordData("deng_53_Zi", "Word_Hui_Image_3", "ZiFinger", "0,0,2,2");
        event22.SetClickWordData("NULL,c53-21", wordData01, "21");

        ChapterEventData event23 = new ChapterEventData();
        event23.SetSinglePersonData("c53-22", "22", string.Empty, "Bone 11");

        ChapterEventData event24 = new ChapterEventData();
        event24.SetSinglePersonData("c53-23", "23", string.Empty, "Bone 21");

        // The order of the Add calls sets the step order, and index 0 is "c53-01".
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(event01);
        EventDataList.Add(event02);
        EventDataList.Add(event03);
        EventDataList.Add(event04);
        EventDataList.Add(event05);
        EventDataList.Add(event06);
        EventDataList.Add(event07);
        EventDataList.Add(event08);
        EventDataList.Add(event09);
        EventDataList.Add(event10);
        EventDataList.Add(event11);
        EventDataList.Add(event12);
        EventDataList.Add(event13);
        EventDataList.Add(event14);
        EventDataList.Add(event15);
        EventDataList.Add(event16);
        EventDataList.Add(event17);
        EventDataList.Add(event17);
        EventDataList.Add(event18);
        EventDataList.Add(event20);
        EventDataList.Add(event21);
        EventDataList.Add(event22);
        EventDataList.Add(event23);
        EventDataList.Add(event24);
    }
}
