/*
 * Lazily builds the ordered list of twenty-eight ChapterEventData entries for chapter 23, cached
 * in the static EventDataList. GetData runs SetData only while the field is null and otherwise
 * returns the cached object, so every caller shares it. SetData configures each entry with one
 * call: SetAsideData for the single narration, SetSinglePersonData for speakers, or a
 * ClickWordData passed to SetClickWordData. It then adds all entries to a new list in event-number
 * order.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// The class has only static members and follows the same GetData and SetData shape as
/// Chapter22_Data.
/// </summary>
public class Chapter23_Data
{
    /// <summary>
    /// Null until the first GetData or SetData call. Afterwards it is one object shared by all
    /// callers and replaced only when SetData runs again.
    /// </summary>
    static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Holds nothing, since all state is static.
    /// </summary>
    public Chapter23_Data()
    {

    }

    #region SetData
    /// <summary>
    /// The null test is the only condition for building, so a list emptied by a caller comes back
    /// as it is.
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
    /// Each call builds new entries and assigns a new list. Earlier references from GetData keep
    /// the old list.
    /// </summary>
    public static void SetData()
    {
        #region 事件1 旁白
        ChapterEventData eventData1 = new ChapterEventData();
        // The only narration entry in this chapter; no closing narration follows event 28.
        eventData1.SetAsideData("c23-01", "PangBai");
        #endregion

        #region 事件2 单点词语
        ChapterEventData eventData2 = new ChapterEventData();
        ClickWordData clickWordData2 = new ClickWordData("lan_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // Every click-word entry here passes "0,0,2,2" and repeats its id as the third argument.
        eventData2.SetClickWordData("NULL,c23-02", clickWordData2, "lan_23_Zi");
        #endregion

        #region 事件3 小白...
        ChapterEventData eventData3 = new ChapterEventData();
        eventData3.SetSinglePersonData("c23-03", "xiaobai_sp_1", string.Empty, "Bone 10");
        #endregion

        #region 事件4 单点词语
        ChapterEventData eventData4 = new ChapterEventData();
        ClickWordData clickWordData4 = new ClickWordData("guo_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData4.SetClickWordData("NULL,c23-04", clickWordData4, "guo_23_Zi");
        #endregion

        #region 事件5 八戒...
        ChapterEventData eventData5 = new ChapterEventData();
        eventData5.SetSinglePersonData("c23-05", "bajie_sp_1", string.Empty, "Bone 12");
        #endregion

        #region 事件6 悟空...
        ChapterEventData eventData6 = new ChapterEventData();
        eventData6.SetSinglePersonData("c23-06", "wk_sp_1", string.Empty, "Bone 7");
        #endregion


        #region 事件7 悟空...
        ChapterEventData eventData7 = new ChapterEventData();
        eventData7.SetSinglePersonData("c23-07", "wk_sp_2", string.Empty, "Bone 17");
        #endregion

        #region 事件8 土地...
        ChapterEventData eventData8 = new ChapterEventData();
        // Events 10, 11 and 13 pass "Bone 8", while this one passes "Bone 9". Each value is passed
        // through unchanged.
        eventData8.SetSinglePersonData("c23-08", "tudi_sp_1", string.Empty, "Bone 9");
        #endregion

        #region 事件9 悟空...
        ChapterEventData eventData9 = new ChapterEventData();
        eventData9.SetSinglePersonData("c23-09", "wk_sp_3", string.Empty, "Bone 17");
        #endregion

        #region 事件10 土地...
        ChapterEventData eventData10 = new ChapterEventData();
        eventData10.SetSinglePersonData("c23-10", "tudi_sp_2", string.Empty, "Bone 8");
        #endregion

        #region 事件11 土地...
        ChapterEventData eventData11 = new ChapterEventData();
        eventData11.SetSinglePersonData("c23-11", "tudi_sp_3", string.Empty, "Bone 8");
        #endregion

        #region 事件12 悟空...
        ChapterEventData eventData12 = new ChapterEventData();
        eventData12.SetSinglePersonData("c23-12", "wk_sp_4", string.Empty, "Bone 17");
        #endregion

        #region 事件13 土地...
        ChapterEventData eventData13 = new ChapterEventData();
        eventData13.SetSinglePersonData("c23-13", "tudi_sp_4", string.Empty, "Bone 8");
        #endregion

        #region 事件14 悟空...
        ChapterEventData eventData14 = new ChapterEventData();
        eventData14.SetSinglePersonData("c23-14", "wk_sp_5", string.Empty, "Bone 18");
        #endregion

        #region 事件15 小白...
        ChapterEventData eventData15 = new ChapterEventData();
        eventData15.SetSinglePersonData("c23-15", "xiaobai_sp_2", string.Empty, "Bone 10");
        #endregion

        #region 事件16 唐僧...
        ChapterEventData eventData16 = new ChapterEventData();
        eventData16.SetSinglePersonData("c23-16", "tangseng_sp_2", string.Empty, "Bone 6");
        #endregion

        #region 事件17 悟空...
        ChapterEventData eventData17 = new ChapterEventData();
        eventData17.SetSinglePersonData("c23-17", "wk_sp_6", string.Empty, "Bone 18");
        #endregion

        #region 事件18 唐僧...
        ChapterEventData eventData18 = new ChapterEventData();
        eventData18.SetSinglePersonData("c23-18", "tangseng_sp_3", string.Empty, "Bone 6");
        #endregion

        #region 事件19 单点词语
        ChapterEventData eventData19 = new ChapterEventData();
        ClickWordData clickWordData19 = new ClickWordData("mei_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData19.SetClickWordData("NULL,c23-19", clickWordData19, "mei_23_Zi");
        #endregion

        #region 事件20 唐僧...
        ChapterEventData eventData20 = new ChapterEventData();
        // Two keys are given in one string. From the next event on, each key is one higher than
        // its event number, ending with c23-29 at event 28.
        eventData20.SetSinglePersonData("c23-20,c23-21", "tangseng_sp_4", string.Empty, "Bone 6");
        #endregion

        #region 事件21 悟空...
        ChapterEventData eventData21 = new ChapterEventData();
        eventData21.SetSinglePersonData("c23-22", "wk_sp_7", string.Empty, "Bone 7");
        #endregion

        #region 事件22 单点词语
        ChapterEventData eventData22 = new ChapterEventData();
        ClickWordData clickWordData22 = new ClickWordData("gong_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData22.SetClickWordData("NULL,c23-23", clickWordData22, "gong_23_Zi");
        #endregion

        #region 事件23 单点词语
        ChapterEventData eventData23 = new ChapterEventData();
        ClickWordData clickWordData23 = new ClickWordData("tong_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData23.SetClickWordData("NULL,c23-24", clickWordData23, "tong_23_Zi");
        #endregion

        #region 事件24 小白...
        ChapterEventData eventData24 = new ChapterEventData();
        eventData24.SetSinglePersonData("c23-25", "xiaobai_sp_3", string.Empty, "Bone 11");
        #endregion

        #region 事件25 沙僧...
        ChapterEventData eventData25 = new ChapterEventData();
        eventData25.SetSinglePersonData("c23-26", "shaseng_sp_1", string.Empty, "Bone 9");
        #endregion

        #region 事件26 悟空...
        ChapterEventData eventData26 = new ChapterEventData();
        eventData26.SetSinglePersonData("c23-27", "wk_sp_8", string.Empty, "Bone 15");

        #endregion

        #region 事件27 单点词语
        ChapterEventData eventData27 = new ChapterEventData();
        ClickWordData clickWordData27 = new ClickWordData("he_23_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The last click-word entry, keyed c23-28, one ahead of its event number because of event
        // 20.
        eventData27.SetClickWordData("NULL,c23-28", clickWordData27, "he_23_Zi");
        #endregion


        #region 事件28 小白...
        ChapterEventData eventData28 = new ChapterEventData();
        eventData28.SetSinglePersonData("c23-29", "xiaobai_sp_4", string.Empty, "Bone 7");
        #endregion
        // Added in event-number order, so index i holds eventData(i+1), and the count is
        // twenty-eight. Inserting a new event means adding it both in the build section and at the
        // matching place here.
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

    }
    #endregion


}
