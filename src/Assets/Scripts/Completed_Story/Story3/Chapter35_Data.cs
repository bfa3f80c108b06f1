/*
 * Builds and caches the ordered list of 24 events for chapter 35. Narration comes first, then
 * speaker lines alternate with click-a-word steps. GetData is the only lazy entry point: it runs
 * SetData while the static list is null and then keeps returning that same list. Entries are
 * appended in id order, so "c35-11" sits at index 10. Every speaker entry here passes "Monkey" as
 * its third argument, unlike chapter 34, which passes empty strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter35_Data
{
    /// <summary>
    /// Null until first built. SetData always replaces it with a complete 24-entry list, never a
    /// partial one.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    public Chapter35_Data()
	{
	}

    /// <summary>
    /// Returns the shared cached list, building it once on the first call. Changes a caller makes
    /// to the returned list persist for every later caller.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null) { SetData(); }
        return EventDataList;
    }

    /// <summary>
    /// Calling it directly rebuilds everything with new ChapterEventData and ClickWordData objects
    /// and replaces the cached reference.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData ced1 = new ChapterEventData();
        ced1.SetAsideData("c35-01", "Aside01");

        ChapterEventData ced2 = new ChapterEventData();
        // The third argument is the same "Monkey" for all speaker entries in this chapter, while
        // the key and the "Bone N" string vary per line.
        ced2.SetSinglePersonData("c35-02", "hplg_sp_1", "Monkey", "Bone 8");

        ChapterEventData ced3 = new ChapterEventData();
        // Click-word data for this chapter uses "Word_Hui_Image_1" where chapter 34 uses
        // "Word_Hui_Image_2". The other three constructor arguments repeat unchanged for every
        // word.
        ClickWordData cwd1 = new ClickWordData("dian_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced3.SetClickWordData("NULL,c35-03", cwd1, "dianzi");

        ChapterEventData ced4 = new ChapterEventData();
        ced4.SetSinglePersonData("c35-04", "wk_sp_1", "Monkey", "Bone 5");

        ChapterEventData ced5 = new ChapterEventData();
        cwd1 = new ClickWordData("cha_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced5.SetClickWordData("NULL,c35-05", cwd1, "chazi");

        ChapterEventData ced6 = new ChapterEventData();
        ced6.SetSinglePersonData("c35-06", "hplg_sp_2", "Monkey", "Bone 7");

        ChapterEventData ced7 = new ChapterEventData();
        ced7.SetSinglePersonData("c35-07", "wk_sp_2", "Monkey", "Bone 5");

        ChapterEventData ced8 = new ChapterEventData();
        ced8.SetSinglePersonData("c35-08", "guowang_sp_1", "Monkey", "Bone 30");

        ChapterEventData ced9 = new ChapterEventData();
        // Keys are matched as whole strings, so "guowang_sp_11" and "guowang_sp_12" are distinct
        // from "guowang_sp_1" even though they share a prefix.
        ced9.SetSinglePersonData("c35-09", "guowang_sp_11", "Monkey", "Bone 30");

        ChapterEventData ced10 = new ChapterEventData();
        ced10.SetSinglePersonData("c35-10", "guowang_sp_12", "Monkey", "Bone 30");

        ChapterEventData ced11 = new ChapterEventData();
        cwd1 = new ClickWordData("xie_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced11.SetClickWordData("NULL,c35-11", cwd1, "xiezi");

        ChapterEventData ced12 = new ChapterEventData();
        ced12.SetSinglePersonData("c35-12", "tangseng_sp_1", "Monkey", "Bone 32");

        ChapterEventData ced13 = new ChapterEventData();
        ced13.SetSinglePersonData("c35-13", "guowang_sp_2", "Monkey", "Bone 30");

        ChapterEventData ced14 = new ChapterEventData();
        ced14.SetSinglePersonData("c35-14", "tangseng_sp_2", "Monkey", "Bone 32");

        ChapterEventData ced15 = new ChapterEventData();
        cwd1 = new ClickWordData("geng_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced15.SetClickWordData("NULL,c35-15", cwd1, "gengzi");

        ChapterEventData ced16 = new ChapterEventData();
        ced16.SetSinglePersonData("c35-16", "tangseng_sp_3", "Monkey", "Bone 32");

        ChapterEventData ced17 = new ChapterEventData();
        cwd1 = new ClickWordData("ran_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced17.SetClickWordData("NULL,c35-17", cwd1, "ranzi");

        ChapterEventData ced18 = new ChapterEventData();
        ced18.SetSinglePersonData("c35-18", "guowang_sp_3", "Monkey", "Bone 30");

        ChapterEventData ced19 = new ChapterEventData();
        cwd1 = new ClickWordData("gui_35_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced19.SetClickWordData("NULL,c35-19", cwd1, "guizi");

        ChapterEventData ced20 = new ChapterEventData();
        ced20.SetSinglePersonData("c35-20", "guowang_sp_4", "Monkey", "Bone 30");

        ChapterEventData ced21 = new ChapterEventData();
        ced21.SetSinglePersonData("c35-21", "wk_sp_3", "Monkey", "Bone 33");

        ChapterEventData ced22 = new ChapterEventData();
        ced22.SetSinglePersonData("c35-22", "guowang_sp_5", "Monkey", "Bone 30");

        ChapterEventData ced23 = new ChapterEventData();
        ced23.SetSinglePersonData("c35-23", "wk_sp_4", "Monkey", "Bone 33");

        ChapterEventData ced24 = new ChapterEventData();
        ced24.SetSinglePersonData("c35-24", "guowang_sp_6", "Monkey", "Bone 30");

        // All entries already exist before this point. The Add sequence alone decides the playback
        // order callers see.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(ced1);
        EventDataList.Add(ced2);
        EventDataList.Add(ced3);
        EventDataList.Add(ced4);
        EventDataList.Add(ced5);
        EventDataList.Add(ced6);
        EventDataList.Add(ced7);
        EventDataList.Add(ced8);
        EventDataList.Add(ced9);
        EventDataList.Add(ced10);
        EventDataList.Add(ced11);
        EventDataList.Add(ced12);
        EventDataList.Add(ced13);
        EventDataList.Add(ced14);
        EventDataList.Add(ced15);
        EventDataList.Add(ced16);
        EventDataList.Add(ced17);
        EventDataList.Add(ced18);
        EventDataList.Add(ced19);
        EventDataList.Add(ced20);
        EventDataList.Add(ced21);
        EventDataList.Add(ced22);
        EventDataList.Add(ced23);
        // The final Add makes the count 24. Dropping or reordering an Add shifts the index of
        // every entry after it.
        EventDataList.Add(ced24);
    }
}
