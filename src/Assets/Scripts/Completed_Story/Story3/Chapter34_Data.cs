/*
 * Builds and caches the ordered list of 23 scripted events for chapter 34. The events are
 * narration, single-speaker lines and click-a-word steps. GetData is the entry point and calls
 * SetData only while the static list is still null, so every later caller gets the same list
 * instance. SetData configures each ChapterEventData first and then appends them in id order. A
 * caller can therefore read the list position straight from the id: "c34-05" is at index 4.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Has no instance state: the empty constructor creates nothing useful, and all data lives in the
/// static field behind GetData and SetData.
/// </summary>
public class Chapter34_Data
{
    /// <summary>
    /// Stays null until the first GetData or an explicit SetData call. After that it always points
    /// at a fully built list, so the null check in GetData runs SetData at most once unless
    /// something resets the field.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    public Chapter34_Data()
	{
	}


    /// <summary>
    /// Builds the list lazily on the first call and returns the cached reference. Callers share one
    /// mutable list, so an entry a caller adds, removes or changes is seen by every later GetData
    /// call.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null) { SetData(); }
        return EventDataList;
    }


    /// <summary>
    /// Public, so calling it again throws away the cached list and assigns a new one with fresh
    /// event objects. Code still holding the old list keeps the old objects.
    /// </summary>
    public static void SetData()
    {
        // The chapter opens with a narration entry, which takes only an id and the "Aside01" key.
        // Speaker entries take four arguments.
        ChapterEventData ced1 = new ChapterEventData();
        ced1.SetAsideData("c34-01", "Aside01");

        ChapterEventData ced2 = new ChapterEventData();
        ced2.SetSinglePersonData("c34-02", "weiBing1_sp_1", string.Empty, "Bone 5");

        ChapterEventData ced3 = new ChapterEventData();
        ced3.SetSinglePersonData("c34-03", "weiBing2_sp_1", string.Empty, "Bone 6");

        ChapterEventData ced4 = new ChapterEventData();
        // cwd1 is reassigned with a new ClickWordData for each click-word event. Each event
        // therefore receives its own object, and later reassignments do not change the one already
        // handed to ced4.
        ClickWordData cwd1 = new ClickWordData("xiong_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // Click-word events pass their id as "NULL," followed by the event id, unlike the plain
        // ids given to speaker and narration entries. Keep that form when adding new click-word
        // steps.
        ced4.SetClickWordData("NULL,c34-04", cwd1, "xiongzi");

        ChapterEventData ced5 = new ChapterEventData();
        ced5.SetSinglePersonData("c34-05", "weiBing1_sp_2", string.Empty, "Bone 5");

        ChapterEventData ced6 = new ChapterEventData();
        ced6.SetSinglePersonData("c34-06", "bajie_sp_1", string.Empty, "Bone 8");

        ChapterEventData ced7 = new ChapterEventData();
        cwd1 = new ClickWordData("ting_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        ced7.SetClickWordData("NULL,c34-07", cwd1, "tingzi");

        ChapterEventData ced8 = new ChapterEventData();
        ced8.SetSinglePersonData("c34-08", "xiaobai_sp_1", string.Empty, "Bone 9");

        ChapterEventData ced9 = new ChapterEventData();
        ced9.SetSinglePersonData("c34-09", "shaSeng_sp_1", string.Empty, "Bone 7");

        ChapterEventData ced10 = new ChapterEventData();
        ced10.SetSinglePersonData("c34-10", "bajie_sp_2", string.Empty, "Bone 14");

        ChapterEventData ced11 = new ChapterEventData();
        ced11.SetSinglePersonData("c34-11", "xiaoBai_sp_2", string.Empty, "Bone 13");

        ChapterEventData ced12 = new ChapterEventData();
        cwd1 = new ClickWordData("shuo_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        ced12.SetClickWordData("NULL,c34-12", cwd1, "shuozi");

        ChapterEventData ced13 = new ChapterEventData();
        cwd1 = new ClickWordData("hua_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        ced13.SetClickWordData("NULL,c34-13", cwd1, "huazi");

        ChapterEventData ced14 = new ChapterEventData();
        ced14.SetSinglePersonData("c34-14", "guoWang_sp_1", string.Empty, "Bone 16");

        ChapterEventData ced15 = new ChapterEventData();
        ced15.SetSinglePersonData("c34-15", "guoWang_sp_5", string.Empty, "Bone 16");

        ChapterEventData ced16 = new ChapterEventData();
        cwd1 = new ClickWordData("pang_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        ced16.SetClickWordData("NULL,c34-16", cwd1, "pangzi");

        ChapterEventData ced17 = new ChapterEventData();
        ced17.SetSinglePersonData("c34-17", "bajie_sp_3", string.Empty, "Bone 14");

        ChapterEventData ced18 = new ChapterEventData();
        ced18.SetSinglePersonData("c34-18", "guowang_sp_2", string.Empty, "Bone 16");

        ChapterEventData ced19 = new ChapterEventData();
        ced19.SetSinglePersonData("c34-19", "xiaoBai_sp_3", string.Empty, "Bone 13");

        ChapterEventData ced20 = new ChapterEventData();
        ced20.SetSinglePersonData("c34-20", "hplg_sp_1", string.Empty, "Bone 32");

        ChapterEventData ced21 = new ChapterEventData();
        ced21.SetSinglePersonData("c34-21", "wk_sp_1", string.Empty, "Bone 33");

        ChapterEventData ced22 = new ChapterEventData();
        cwd1 = new ClickWordData("shui_34_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        ced22.SetClickWordData("NULL,c34-22", cwd1, "shuizi");

        ChapterEventData ced23 = new ChapterEventData();
        ced23.SetSinglePersonData("c34-23", "hplg_sp_2", string.Empty, "Bone 36");

        // The list is created only after all 23 entries are configured. Its order comes solely
        // from the Add calls below, not from the variable names.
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
        // The last Add fixes the list length at 23. A new event needs both its own ced variable
        // and an Add in the right position, or it will be missing or out of sequence.
        EventDataList.Add(ced23);
    }
}
