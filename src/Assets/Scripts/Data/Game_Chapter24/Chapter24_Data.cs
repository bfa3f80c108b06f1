/*
 * Lazily builds the ordered list of thirty ChapterEventData entries for chapter 24, stored in the
 * static EventDataList. GetData runs SetData only while that field is null, so all callers share
 * one list until SetData is called again. SetData configures each entry with a single call, framed
 * by narration at events 1 and 30, and then adds them to a new list in event-number order. The
 * dialogue keys of three entries near the end do not follow that order.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Only static members; it matches the other chapter data classes.
/// </summary>
public class Chapter24_Data
{
    /// <summary>
    /// One shared list, null until built and replaced wholesale by each SetData call.
    /// </summary>
    static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Empty, because nothing is stored per instance.
    /// </summary>
    public Chapter24_Data()
    {

    }

    #region SetData
    /// <summary>
    /// Builds on the first call and then always returns the cached list while it is non-null,
    /// including any changes callers made to it.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
        {
            SetData();
        }
        return EventDataList;
    }

    /// <summary>
    /// Every call creates new entries and a new list. A list fetched earlier keeps its old
    /// contents.
    /// </summary>
    public static void SetData()
    {
        #region 事件1 旁白
        ChapterEventData eventData1 = new ChapterEventData();
        // Opening narration. Event 30 closes with "PangBai2" in the same form.
        eventData1.SetAsideData("c24-01", "PangBai");
        #endregion

        #region 事件2 小白...
        ChapterEventData eventData2 = new ChapterEventData();
        eventData2.SetSinglePersonData("c24-02", "xiaobai_sp_1", string.Empty, "Bone 7");
        #endregion

        #region 事件3 悟空...
        ChapterEventData eventData3 = new ChapterEventData();
        eventData3.SetSinglePersonData("c24-03", "wk_sp_1", string.Empty, "Bone 6");
        #endregion


        #region 事件4 悟空...
        ChapterEventData eventData4 = new ChapterEventData();
        // Events 4, 6 and 29 pass "wuk1" as the last argument, while other entries here use "Bone"
        // values. All are passed through unchanged.
        eventData4.SetSinglePersonData("c24-04", "wk_sp_2", string.Empty, "wuk1");
        #endregion

        #region 事件5 沙僧...
        ChapterEventData eventData5 = new ChapterEventData();
        eventData5.SetSinglePersonData("c24-05", "ShaSeng_sp_1", string.Empty, "ss1");
        #endregion

        #region 事件6 悟空...
        ChapterEventData eventData6 = new ChapterEventData();
        eventData6.SetSinglePersonData("c24-06", "wk_sp_3", string.Empty, "wuk1");
        #endregion

        #region 事件7 单点词语
        ChapterEventData eventData7 = new ChapterEventData();
        ClickWordData clickWordData7 = new ClickWordData("li_24_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // Each click-word entry here uses "0,0,2,2" and repeats its first ClickWordData argument
        // as the third argument.
        eventData7.SetClickWordData("NULL,c24-07", clickWordData7, "li_24_Zi");
        #endregion

        #region 事件8 唐僧...
        ChapterEventData eventData8 = new ChapterEventData();
        eventData8.SetSinglePersonData("c24-08", "tangseng_sp_1", string.Empty, "Bone 24");
        #endregion


        #region 事件9 单点词语
        ChapterEventData eventData9 = new ChapterEventData();
        ClickWordData clickWordData9 = new ClickWordData("bie_24_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData9.SetClickWordData("NULL,c24-09", clickWordData9, "bie_24_Zi");
        #endregion

        #region 事件10 悟空...
        ChapterEventData eventData10 = new ChapterEventData();
        eventData10.SetSinglePersonData("c24-10", "wk_sp_4", string.Empty, "Bone 6");
        #endregion

        #region 事件11 唐僧...
        ChapterEventData eventData11 = new ChapterEventData();
        eventData11.SetSinglePersonData("c24-11", "tangseng_sp_2", string.Empty, "Bone 24");
        #endregion

        #region 事件12 唐僧...
        ChapterEventData eventData12 = new ChapterEventData();
        eventData12.SetSinglePersonData("c24-12", "tangseng_sp_3", string.Empty, "Bone 25");
        #endregion

        #region 事件13 单点词语
        ChapterEventData eventData13 = new ChapterEventData();
        ClickWordData clickWordData13 = new ClickWordData("rang_24_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData13.SetClickWordData("NULL,c24-13", clickWordData13, "rang_24_Zi");
        #endregion

        #region 事件14 沙僧...
        ChapterEventData eventData14 = new ChapterEventData();
        eventData14.SetSinglePersonData("c24-14", "shaSeng_sp_2", string.Empty, "Bone 10");
        #endregion

        #region 事件15 八戒...
        ChapterEventData eventData15 = new ChapterEventData();
        eventData15.SetSinglePersonData("c24-15", "bajie_sp_1", string.Empty, "Bone 10");
        #endregion

        #region 事件16 沙僧...
        ChapterEventData eventData16 = new ChapterEventData();
        eventData16.SetSinglePersonData("c24-16", "shaSeng_sp_3", string.Empty, "Bone 10");
        #endregion

        #region 事件17 唐僧...
        ChapterEventData eventData17 = new ChapterEventData();
        eventData17.SetSinglePersonData("c24-17", "tangSeng_sp_4", string.Empty, "Bone 25");
        #endregion

        #region 事件18 单点词语
        ChapterEventData eventData18 = new ChapterEventData();
        ClickWordData clickWordData18 = new ClickWordData("guai_24_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData18.SetClickWordData("NULL,c24-18", clickWordData18, "guai_24_Zi");
        #endregion

        #region 事件19 沙僧...
        ChapterEventData eventData19 = new ChapterEventData();
        eventData19.SetSinglePersonData("c24-19", "shaSeng_sp_4", string.Empty, "Bone 10");
        #endregion

        #region 事件20 小白...
        ChapterEventData eventData20 = new ChapterEventData();
        eventData20.SetSinglePersonData("c24-20", "xiaobai_sp_2", string.Empty, "Bone 7");
        #endregion

        #region 事件21 悟空..
        ChapterEventData eventData21 = new ChapterEventData();
        eventData21.SetSinglePersonData("c24-21", "wk_sp_11", string.Empty, "Bone 6");
        #endregion

        #region 事件22 唐僧...
        ChapterEventData eventData22 = new ChapterEventData();
        // One of three single-speaker entries here, with events 27 and 29, that pass a name as the
        // third argument instead of string.Empty.
        eventData22.SetSinglePersonData("c24-22", "tangSeng_sp_5", "TangSeng", "Bone 25");
        #endregion

        #region 事件23 沙僧...
        ChapterEventData eventData23 = new ChapterEventData();
        eventData23.SetSinglePersonData("c24-23", "shaSeng_sp_5", string.Empty, "Bone 27");

        #endregion

        #region 事件24 单点词语
        ChapterEventData eventData24 = new ChapterEventData();
        ClickWordData clickWordData24 = new ClickWordData("jia_sp_1", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData24.SetClickWordData("NULL,c24-24", clickWordData24, "jia_sp_1");
        #endregion

        #region 事件25 沙僧...
        ChapterEventData eventData25 = new ChapterEventData();
        // Events 25, 26 and 27 carry keys c24-27, c24-26 and c24-25, the reverse of their list
        // order. The key travels with its entry object, so changing which dialogue appears at an
        // index means editing these strings, not the Add calls.
        eventData25.SetSinglePersonData("c24-27", "shaSeng_sp_6", string.Empty, "Bone 27");
        #endregion

        #region 事件26 单点词语
        ChapterEventData eventData26 = new ChapterEventData();
        ClickWordData clickWordData26 = new ClickWordData("wu_24_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData26.SetClickWordData("NULL,c24-26", clickWordData26, "wu_24_Zi");
        #endregion

        #region 事件27
        ChapterEventData eventData27 = new ChapterEventData();
        // This entry has the key c24-25 but sits at index 26 in the list.
        eventData27.SetSinglePersonData("c24-25", "xiaobai_sp_3", "XiaoBai", "Bone 7");
        #endregion

        #region 事件28 沙僧...
        ChapterEventData eventData28 = new ChapterEventData();
        eventData28.SetSinglePersonData("c24-28", "shaSeng_sp_7", string.Empty, "Bone 27");
        #endregion


        #region 事件29 悟空...
        ChapterEventData eventData29 = new ChapterEventData();
        eventData29.SetSinglePersonData("c24-29", "wk_sp_5", "Monkey", "wuk1");
        #endregion

        #region 事件30 旁白
        ChapterEventData eventData30 = new ChapterEventData();
        // Closing narration, the last entry added.
        eventData30.SetAsideData("c24-30", "PangBai2");
        #endregion


        // Added in event-number order, so index i holds eventData(i+1) across all thirty entries.
        // For example, index 24 holds event 25 with key c24-27.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(eventData1);
        EventDataList.Add(eventData2);
        EventDataList.Add(eventData3);
        EventDataList.Add(eventData4);
        EventDataList.Add(eventData5);
        EventDataList.Add(eventData6);
        EventDataList.Add(eventData7);
        EventDataList.Add(eventData8);
        EventDataList.Add(eventData9);
        EventDataList.Add(eventData10);
        EventDataList.Add(eventData11);
        EventDataList.Add(eventData12);
        EventDataList.Add(eventData13);
        EventDataList.Add(eventData14);
        EventDataList.Add(eventData15);
        EventDataList.Add(eventData16);
        EventDataList.Add(eventData17);
        EventDataList.Add(eventData18);
        EventDataList.Add(eventData19);
        EventDataList.Add(eventData20);
        EventDataList.Add(eventData21);
        EventDataList.Add(eventData22);
        EventDataList.Add(eventData23);
        EventDataList.Add(eventData24);
        EventDataList.Add(eventData25);
        EventDataList.Add(eventData26);
        EventDataList.Add(eventData27);
        EventDataList.Add(eventData28);
        EventDataList.Add(eventData29);
        EventDataList.Add(eventData30);
    }
    #endregion


}
