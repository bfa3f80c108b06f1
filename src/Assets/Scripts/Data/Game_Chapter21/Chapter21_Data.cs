/*
 * Lazily builds the ordered list of twenty-nine ChapterEventData entries for chapter 21 and keeps
 * it in the static EventDataList that GetData hands out. GetData triggers SetData only while the
 * field is null, so callers share one list until SetData runs again. SetData creates each entry
 * with a single configuration call: SetAsideData for the opening and closing narration,
 * SetSinglePersonData for speakers, and a ClickWordData with SetClickWordData for tap-a-word
 * steps. The entries are then added to a new list in event-number order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 章节21 数据
/// </summary>
public class Chapter21_Data
{
    /// <summary>
    /// One list shared by all callers. It stays null until the first GetData or SetData call and is
    /// replaced on each later SetData call.
    /// </summary>
    static List<ChapterEventData> EventDataList;
    /// <summary>
    /// Empty, because every member is static and an instance holds no data.
    /// </summary>
    public Chapter21_Data()
    {

    }

    #region SetData
    /// <summary>
    /// Builds the list on the first call only. A non-null list is returned as it is, even if a
    /// caller has emptied or changed it.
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
    /// Each call creates new entries and a new list. References taken earlier from GetData still
    /// point at the previous list.
    /// </summary>
    public static void SetData()
    {
        #region 事件1 旁白
        ChapterEventData eventData1 = new ChapterEventData();
        // Narration takes only a key and a name. Event 29 closes the chapter in the same form with
        // c21-30.
        eventData1.SetAsideData("c21-01", "Aside01");
        #endregion

        #region 事件2 悟空...
        ChapterEventData eventData2 = new ChapterEventData();
        // In this chapter every single-speaker entry passes string.Empty as the third argument.
        // Chapter 20 passed names such as "Monkey" in that position. The last argument is passed
        // through unchanged.
        eventData2.SetSinglePersonData("c21-02", "wk_sp_1", string.Empty, "wk");
        #endregion

        #region 事件3 老人
        ChapterEventData eventData3 = new ChapterEventData();
        eventData3.SetSinglePersonData("c21-03", "laoRen_sp_1", string.Empty, "Bone 3");
        #endregion


        #region 事件4 悟空...
        ChapterEventData eventData4 = new ChapterEventData();
        eventData4.SetSinglePersonData("c21-04", "wk_sp_2", string.Empty, "wk2");
        #endregion

        #region 事件5 单点词语
        ChapterEventData eventData5 = new ChapterEventData();
        // Every click-word entry in this chapter uses "0,0,2,2", unlike the "-1,-1,2,2" of chapter
        // 20.
        ClickWordData clickWordData5 = new ClickWordData("hai_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The same id goes both into ClickWordData and into the third argument here. Chapter 20
        // used a separate short name such as "zhongZi" instead.
        eventData5.SetClickWordData("NULL,c21-05", clickWordData5, "hai_21_Zi");
        #endregion

        #region 事件6 悟空..
        ChapterEventData eventData6 = new ChapterEventData();
        eventData6.SetSinglePersonData("c21-06", "wk_sp_3", string.Empty, "wk2");
        #endregion

        #region 事件7 点击词语
        ChapterEventData eventData7 = new ChapterEventData();
        ClickWordData clickWordData7 = new ClickWordData("huan_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData7.SetClickWordData("NULL,c21-07", clickWordData7, "huan_21_Zi");
        #endregion

        #region 事件8 悟空...
        ChapterEventData eventData8 = new ChapterEventData();
        eventData8.SetSinglePersonData("c21-08", "wk_sp_4", string.Empty, "wk2");
        #endregion

        #region 事件9 八戒...        
        ChapterEventData eventData9 = new ChapterEventData();
        eventData9.SetSinglePersonData("c21-09", "bajie_sp_1", string.Empty, "bj");
        #endregion

        #region 事件10 点击字词
        ChapterEventData eventData10 = new ChapterEventData();
        ClickWordData clickWordData10 = new ClickWordData("shi_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData10.SetClickWordData("NULL,c21-10", clickWordData10, "shi_21_Zi");
        #endregion

        #region 事件11 点击字词
        ChapterEventData eventData11 = new ChapterEventData();
        ClickWordData clickWordData11 = new ClickWordData("jie_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData11.SetClickWordData("NULL,c21-11", clickWordData11, "jie_21_Zi");
        #endregion

        #region 事件12 悟空...
        ChapterEventData eventData12 = new ChapterEventData();
        eventData12.SetSinglePersonData("c21-12", "wk_sp_5", string.Empty, "Bone");
        #endregion

        #region 事件13 滑稽道人...
        ChapterEventData eventData13 = new ChapterEventData();
        eventData13.SetSinglePersonData("c21-13", "hfdw_sp_1", string.Empty, "Bone 14");
        #endregion

        #region 事件14 悟空...
        ChapterEventData eventData14 = new ChapterEventData();
        eventData14.SetSinglePersonData("c21-14", "wk_sp_6", string.Empty, "Bone");
        #endregion

        #region 事件15 滑稽道人...
        ChapterEventData eventData15 = new ChapterEventData();
        eventData15.SetSinglePersonData("c21-15", "hfdw_sp_2", string.Empty, "Bone 14");
        #endregion

        #region 事件16 小白..          
        ChapterEventData eventData16 = new ChapterEventData();
        eventData16.SetSinglePersonData("c21-16", "xiaoBai_sp_1", string.Empty, "Bone 7");
        #endregion

        #region 事件17 单点词语
        ChapterEventData eventData17 = new ChapterEventData();
        ClickWordData clickWordData17 = new ClickWordData("sha_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData17.SetClickWordData("NULL,c21-17", clickWordData17, "sha_21_Zi");
        #endregion

        #region 事件18 小白...       
        ChapterEventData eventData18 = new ChapterEventData();
        eventData18.SetSinglePersonData("c21-18", "xiaoBai_sp_2", string.Empty, "Bone 19");
        #endregion

        #region 事件19 悟空..

        ChapterEventData eventData19 = new ChapterEventData();
        eventData19.SetSinglePersonData("c21-19", "wk_sp_7", string.Empty, "Bone 38");
        #endregion

        #region 事件20 老人       
        ChapterEventData eventData20 = new ChapterEventData();
        eventData20.SetSinglePersonData("c21-20", "laoRen_sp_2", string.Empty, "yan");
        #endregion

        #region 事件21 悟空..
        ChapterEventData eventData21 = new ChapterEventData();
        eventData21.SetSinglePersonData("c21-21", "wk_sp_8", string.Empty, "Bone 38");
        #endregion

        #region 事件22 蹩脚和尚
        ChapterEventData eventData22 = new ChapterEventData();
        // Two keys are given in one string. From the next event on, each key is one higher than
        // its event number, ending with c21-30 at event 29.
        eventData22.SetSinglePersonData("c21-22,c21-23", "puSha_sp_1", string.Empty, "Bone 29");

        #endregion

        #region 事件23 点击词
        ChapterEventData eventData23 = new ChapterEventData();
        ClickWordData clickWordData23 = new ClickWordData("zhu_21_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        eventData23.SetClickWordData("NULL,c21-24", clickWordData23, "zhu_21_Zi");
        #endregion

        #region 事件24  悟空
        ChapterEventData eventData24 = new ChapterEventData();
        eventData24.SetSinglePersonData("c21-25", "wk_sp_9", string.Empty, "Bone 37");
        #endregion

        #region 事件25 滑稽道人
        ChapterEventData eventData25 = new ChapterEventData();
        eventData25.SetSinglePersonData("c21-26", "hfdw_sp_3", string.Empty, "Bone 15");
        #endregion

        #region 事件26 悟空
        ChapterEventData eventData26 = new ChapterEventData();
        eventData26.SetSinglePersonData("c21-27", "wk_sp_10", string.Empty, "wk");

        #endregion

        #region 事件27 小白
        ChapterEventData eventData27 = new ChapterEventData();
        eventData27.SetSinglePersonData("c21-28", "xiaobai_sp_3", string.Empty, "Bone 7");
        #endregion

        #region 事件28 三人行
        ChapterEventData eventData28 = new ChapterEventData();
        // The last single-speaker entry before the closing narration.
        eventData28.SetSinglePersonData("c21-29", "sanRen_sp_1", string.Empty, "shitushanren");
        #endregion

        #region 事件29 旁白2
        ChapterEventData eventData29 = new ChapterEventData();
        eventData29.SetAsideData("c21-30", "Aside02");
        #endregion

        // Entries are added in event-number order, so index i holds eventData(i+1). For example,
        // index 0 is the opening narration and index 28 is the closing one.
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

    }
    #endregion

}
