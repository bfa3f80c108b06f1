/*
 * Lazily builds the ordered list of nineteen ChapterEventData entries for chapter 20, held in the
 * static EventDataList that GetData returns. GetData calls SetData only while the field is null.
 * After that, every caller shares one list object until SetData is called again. SetData
 * configures each entry with one call, or with a TwoPersonSpeakData object for the two-speaker
 * entries, and then adds the entries to a fresh list. The order of the Add calls, not the variable
 * numbers, fixes each entry's index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 章节20 数据
/// </summary>
public class Chapter20_Data
{
    /// <summary>
    /// Shared by every caller of GetData and null until the first GetData or SetData call. Because
    /// all callers hold the same object, changes one caller makes to the returned list are seen by
    /// the others until SetData replaces the list.
    /// </summary>
    static List<ChapterEventData> EventDataList;
    /// <summary>
    /// All state is static, so an instance carries nothing and is not needed to reach the data.
    /// </summary>
    public Chapter20_Data()
    {

    }

    #region SetData
    /// <summary>
    /// The null check is the only test, so a list that a caller has emptied is returned as it is
    /// rather than rebuilt.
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
    /// Builds new entry objects and assigns a new list on every call, so a list obtained earlier
    /// from GetData keeps its old entries. All values are literals passed through unchanged;
    /// ChapterEventData and its helper types decide what they mean.
    /// </summary>
    public static void SetData()
    {
        #region 事件1 悟空...
        //对应图1
        ChapterEventData eventData1 = new ChapterEventData();
        eventData1.SetSinglePersonData("c20-01", "Talk01", "Monkey", "Bone 65");
        #endregion

        #region 事件2 白龙...
        //对应图1
        ChapterEventData eventData2 = new ChapterEventData();
        eventData2.SetSinglePersonData("c20-02", "Talk02", "baiLong", "Bone 64");
        #endregion

        #region 事件3 仲紫
        ChapterEventData eventData3 = new ChapterEventData();
        eventData3.SetSinglePersonData("c20-03", "bajieZhongZi", "baJie", "Bone 61");
        #endregion

        #region 事件4 单点词语        
        ChapterEventData eventData4 = new ChapterEventData();
        ClickWordData clickWordData4 = new ClickWordData("zhong_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        eventData4.SetClickWordData("NULL,c20-04", clickWordData4, "zhongZi");
        #endregion

        #region 事件5 白龙...
        //对应图2
        ChapterEventData eventData5 = new ChapterEventData();
        // Two dialogue keys are given in one comma-separated string. From here on, the c20 key
        // numbers run one ahead of the event numbers, so event 6 uses c20-07.
        eventData5.SetSinglePersonData("c20-05,c20-06", "Talk03", "baiLong", "Bone 53");
        #endregion

        #region 事件6 八戒
        //对应图2
        ChapterEventData eventData6 = new ChapterEventData();
        eventData6.SetSinglePersonData("c20-07", "Talk04", "baJie", "Bone 4");
        #endregion

        #region 事件7 白龙...
        //对应图2
        ChapterEventData eventData7 = new ChapterEventData();
        eventData7.SetSinglePersonData("c20-08", "Talk05", "baiLong", "Bone 3");
        #endregion

        #region 事件8 分角色说话
        ChapterEventData eventData8 = new ChapterEventData();

        TwoPersonSpeakData tPSData8 = new TwoPersonSpeakData();
        // The string alternates a key and a flag, giving two pairs: c20-09 with false, then c20-10
        // with true. The trailing comment names the speaker of each pair in that order.
        tPSData8.SetOrderList("c20-09,false,c20-10,true");//先白龙 后唐僧
        tPSData8.setDirection("cp17_12", "cp20_21", new Vector3(-1, 1, 1), new Vector3(1, 1, 1));
        eventData8.SetTwoPersonData(tPSData8, "Talk06");
        #endregion

        #region 事件9 老人..
        //对应图3
        ChapterEventData eventData9 = new ChapterEventData();
        eventData9.SetSinglePersonData("c20-11", "LaoRenMuZi", "OldMan", "Bone 3");
        #endregion

        #region 事件10 点击字词
        ChapterEventData eventData10 = new ChapterEventData();
        ClickWordData clickWordData10 = new ClickWordData("mu_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        eventData10.SetClickWordData("NULL,c20-12", clickWordData10, "muZi");
        #endregion

        #region 事件11 白龙说话
        ChapterEventData eventData11 = new ChapterEventData();
        eventData11.SetSinglePersonData("c20-13", "Talk07", "baiLong", "Bone");
        #endregion

        #region 事件12 分角色说话
        ChapterEventData eventData12 = new ChapterEventData();

        TwoPersonSpeakData tPSData12 = new TwoPersonSpeakData();
        tPSData12.SetOrderList("c20-14,true,c20-15,false");//先唐僧 后白龙
        // Same call shape as events 8 and 13, but the first vector is (0.8, 0.8, 0.8) where they
        // use (-1, 1, 1). The second vector is (1, 1, 1) in all three.
        tPSData12.setDirection("cp20_09", "cp20_21", new Vector3(0.8f, 0.8f, 0.8f), new Vector3(1, 1, 1));
        ClickWordData clickWordData12 = new ClickWordData("duo_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        // The second argument is the word name "duoZi", where event 8 passes a Talk name.
        eventData12.SetTwoPersonData(tPSData12, "duoZi");
        // The ClickWordData built above is attached only here, after SetTwoPersonData, together
        // with its own key c20-16. Event 13 repeats this two-step pattern.
        eventData12.SetSpeakFinishedClickWord("c20-16", clickWordData12);
        #endregion

        #region 事件13 分角色说话
        ChapterEventData eventData13 = new ChapterEventData();

        TwoPersonSpeakData tPSData13 = new TwoPersonSpeakData();
        tPSData13.SetOrderList("c20-17,true,c20-18,false");//先红孩儿 后白龙
        tPSData13.setDirection("cp17_12", "cp20_21", new Vector3(-1, 1, 1), new Vector3(1, 1, 1));
        ClickWordData clickWordData13 = new ClickWordData("hong_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        eventData13.SetTwoPersonData(tPSData13, "hongZi");
        eventData13.SetSpeakFinishedClickWord("c20-19", clickWordData13);
        #endregion

        #region 事件14 点击字3
        ChapterEventData eventData14 = new ChapterEventData();
        // Events 14 and 15 pass "-1,2,2,2". The other click-word entries in this chapter pass
        // "-1,-1,2,2".
        ClickWordData clickWordData14 = new ClickWordData("huang_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,2,2,2");
        eventData14.SetClickWordData("NULL,c20-20", clickWordData14, "huangZi");
        #endregion

        #region 事件15 点击字4
        ChapterEventData eventData15 = new ChapterEventData();
        ClickWordData clickWordData15 = new ClickWordData("lan_20_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,2,2,2");
        eventData15.SetClickWordData("NULL,c20-21", clickWordData15, "lanZi");
        #endregion

        #region 事件16 单人动画
        ChapterEventData eventData16 = new ChapterEventData();
        eventData16.SetSinglePersonData("c20-22", "Talk08", "baiLong", "Bone");
        #endregion

        #region 事件17 单人动画
        ChapterEventData eventData17 = new ChapterEventData();
        eventData17.SetSinglePersonData("c20-23", "Talk09", "baiLong", "Bone");
        #endregion

        #region 事件18 老人动画
        ChapterEventData eventData18 = new ChapterEventData();
        eventData18.SetSinglePersonData("c20-24", "Talk10", "OldMan", "Bone 3");
        #endregion

        #region 事件19 单人动画
        ChapterEventData eventData19 = new ChapterEventData();
        // Carries the chapter's last two keys, c20-25 and c20-26, in one string.
        eventData19.SetSinglePersonData("c20-25,c20-26", "Talk11", "HappyMonkey", "Bone 20");
        #endregion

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
        // Events 16 to 19 are added before 14 and 15, so the list runs 1 to 13, then 16 to 19,
        // then 14 and 15. For example, index 13 holds eventData16 and index 17 holds eventData14.
        // Reordering these Add calls changes what each index yields.
        EventDataList.Add(eventData16);
        EventDataList.Add(eventData17);
        EventDataList.Add(eventData18);
        EventDataList.Add(eventData19);
        EventDataList.Add(eventData14);
        EventDataList.Add(eventData15);
    }
    #endregion

}
