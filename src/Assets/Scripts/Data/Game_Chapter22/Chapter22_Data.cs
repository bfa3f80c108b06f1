/*
 * Lazily builds the ordered list of twenty-four ChapterEventData entries for chapter 22 and caches
 * it in the static EventDataList. GetData fills the field through SetData only while it is null.
 * After that, every caller receives the same list object until SetData runs again. SetData
 * configures each entry with a single call (narration, single speaker or click-word) and then adds
 * them to a new list in event-number order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 章节22 数据
/// </summary>
public class Chapter22_Data
{
    /// <summary>
    /// Shared cache, null until first built. Callers all see one object, so changes to it persist
    /// for every later caller.
    /// </summary>
    static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Empty, because all data is static.
    /// </summary>
    public Chapter22_Data()
    {

    }

    #region SetData
    /// <summary>
    /// Calls SetData only on null. Any non-null list, even an empty one, is returned without
    /// rebuilding.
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
    /// Creates fresh entries and a fresh list each time it is called, so lists handed out earlier
    /// are left as they were.
    /// </summary>
    public static void SetData()
    {
        #region 事件1 旁白
        ChapterEventData eventData1 = new ChapterEventData();
        // The opening narration, in the same two-argument form as the closing one in event 24.
        eventData1.SetAsideData("c22-01", "PangBai");
        #endregion

        #region 事件2 单点词语
        ChapterEventData eventData2 = new ChapterEventData();
        ClickWordData clickWordData2 = new ClickWordData("you_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The click-word id is repeated as the third argument, as in every click-word entry of
        // this chapter.
        eventData2.SetClickWordData("NULL,c22-02", clickWordData2, "you_22_Zi");

        #endregion

        #region 事件3 卫兵...
        ChapterEventData eventData3 = new ChapterEventData();
        eventData3.SetSinglePersonData("c22-03", "WeiBingSpeak", string.Empty, "Bone 15");
        #endregion

        #region 事件4 悟空...
        ChapterEventData eventData4 = new ChapterEventData();
        eventData4.SetSinglePersonData("c22-04", "wk_sp_1", string.Empty, "Bone 8");

        #endregion

        #region 事件5 单点词语
        ChapterEventData eventData5 = new ChapterEventData();
        ClickWordData clickWordData5 = new ClickWordData("he_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData5.SetClickWordData("NULL,c22-05", clickWordData5, "he_22_Zi");
        #endregion

        #region 事件6 唐僧...
        ChapterEventData eventData6 = new ChapterEventData();
        eventData6.SetSinglePersonData("c22-06", "tangseng_sp_1", string.Empty, "Bone");
        #endregion

        #region 事件7 八戒...
        ChapterEventData eventData7 = new ChapterEventData();
        eventData7.SetSinglePersonData("c22-07", "bajie_sp_1", string.Empty, "Bone 3");

        #endregion


        #region 事件8 单点词语
        ChapterEventData eventData8 = new ChapterEventData();
        ClickWordData clickWordData8 = new ClickWordData("jin_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The keys step from c22-07 to c22-09 here. From this event on, each key is one above its
        // event number, up to c22-25 at event 24.
        eventData8.SetClickWordData("NULL,c22-09", clickWordData8, "jin_22_Zi");
        #endregion

        #region 事件9 唐僧...
        ChapterEventData eventData9 = new ChapterEventData();
        eventData9.SetSinglePersonData("c22-10", "tangseng_sp_2", string.Empty, "Bone");
        #endregion

        #region 事件10 小白.....
        ChapterEventData eventData10 = new ChapterEventData();
        eventData10.SetSinglePersonData("c22-11", "xiaobai_sp_1", string.Empty, "Bone");
        #endregion

        #region 事件11 悟空...
        ChapterEventData eventData11 = new ChapterEventData();
        eventData11.SetSinglePersonData("c22-12", "wk_sp_2", string.Empty, "Bone 9");
        #endregion

        #region 事件12 八戒...
        ChapterEventData eventData12 = new ChapterEventData();
        eventData12.SetSinglePersonData("c22-13", "bajie_sp_2", string.Empty, "Bone 3");

        #endregion

        #region 事件13 单点词语
        ChapterEventData eventData13 = new ChapterEventData();
        ClickWordData clickWordData13 = new ClickWordData("ke_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData13.SetClickWordData("NULL,c22-14", clickWordData13, "ke_22_Zi");
        #endregion

        #region 事件14 单点词语
        ChapterEventData eventData14 = new ChapterEventData();
        ClickWordData clickWordData14 = new ClickWordData("yi_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData14.SetClickWordData("NULL,c22-15", clickWordData14, "yi_22_Zi");

        #endregion

        #region 事件15 悟空...
        ChapterEventData eventData15 = new ChapterEventData();
        // Events 15 and 16 both use "Bone 2"; the last argument is passed through unchanged.
        eventData15.SetSinglePersonData("c22-16", "wk_sp_3", string.Empty, "Bone 2");
        #endregion

        #region 事件16 悟空...
        ChapterEventData eventData16 = new ChapterEventData();
        eventData16.SetSinglePersonData("c22-17", "wk_sp_4", string.Empty, "Bone 2");
        #endregion

        #region 事件17 沙悟净...
        ChapterEventData eventData17 = new ChapterEventData();
        eventData17.SetSinglePersonData("c22-18", "shaSeng_sp_1", string.Empty, "Bone 17");
        #endregion

        #region 事件18 悟空...
        ChapterEventData eventData18 = new ChapterEventData();
        eventData18.SetSinglePersonData("c22-19", "wk_sp_5", string.Empty, "Bone 8");

        #endregion

        #region 事件19 单点词语
        ChapterEventData eventData19 = new ChapterEventData();
        ClickWordData clickWordData19 = new ClickWordData("pa_22_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData19.SetClickWordData("NULL,c22-20", clickWordData19, "pa_22_Zi");
        #endregion

        #region 事件20 悟空...
        ChapterEventData eventData20 = new ChapterEventData();
        eventData20.SetSinglePersonData("c22-21", "wk_sp_6", string.Empty, "Bone 8");
        #endregion

        #region 事件21 悟空...
        ChapterEventData eventData21 = new ChapterEventData();
        eventData21.SetSinglePersonData("c22-22", "wk_sp_7", string.Empty, "Bone 8");
        #endregion

        #region 事件22 八戒...
        ChapterEventData eventData22 = new ChapterEventData();
        eventData22.SetSinglePersonData("c22-23", "bajie_sp_3", string.Empty, "Bone 3");
        #endregion

        #region 事件23 小白...
        ChapterEventData eventData23 = new ChapterEventData();
        eventData23.SetSinglePersonData("c22-24", "xiaobai_sp_2", string.Empty, "Bone 18");
        #endregion

        #region 事件24 旁白2
        ChapterEventData eventData24 = new ChapterEventData();
        // The closing narration uses the name "Aside2", while event 1 uses "PangBai".
        eventData24.SetAsideData("c22-25", "Aside2");
        #endregion

        // Added in event-number order, so index i holds eventData(i+1). For example, index 7 holds
        // the click-word entry keyed c22-09.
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

    }
    #endregion

}
