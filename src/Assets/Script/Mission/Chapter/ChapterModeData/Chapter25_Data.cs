/*
 * Holds the fixed script of chapter 25 as an ordered list of 30 ChapterEventData entries built in
 * code. GetData is the entry point: on its first call it has SetData build the list, and
 * afterwards it returns the same list object, so every caller shares one instance. SetData gives
 * each entry one of three setups: an aside, a single speaker, or a click-a-word prompt. It then
 * appends the entries in data1 to data30 order, and that is the order in which they sit in the
 * list.
 */
using System.Collections.Generic;

/// <summary>
/// Every member is static, and no code here creates an instance; the cached list lasts until the
/// static field is assigned again.
/// </summary>
public class Chapter25_Data
{
    /// <summary>
    /// 剧情列表
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    
    
    /// <summary>
    /// 获取数据
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        // A null field means SetData has not run yet; once it has, this check fails and the
        // entries are not rebuilt.
        if(EventDataList == null)
        {
            SetData();
        }
        // Callers get the cached list itself, so any Add or Remove they make shows up for every
        // later caller of GetData.
        return EventDataList;
    }
    
    
    /// <summary>
    /// 设置数据
    /// </summary>
    public static void SetData()
    {
        // Each entry is its own object and none is shared between positions, so changing one setup
        // affects only that event.
        ChapterEventData data1 = new ChapterEventData();
        // An aside takes only a key and one name; the chapter opens with one here and closes with
        // another at data30.
        data1.SetAsideData("c25-01", "PangBai");
        
        ChapterEventData data2 = new ChapterEventData();
        // Every single-speaker entry in this chapter passes string.Empty as the third argument,
        // while the fourth argument varies by speaker, for example "Bone 9" for both shaSeng
        // entries and "00" for all three tongZi entries.
        data2.SetSinglePersonData("c25-02", "shaSeng_sp_1", string.Empty, "Bone 9");
        
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c25-03", "tongZi_sp_1", string.Empty, "00");
        
        ChapterEventData data4 = new ChapterEventData();
        // The word object takes a name, an image, a finger name and a comma-separated group of
        // four numbers; its first argument matches the third argument of SetClickWordData on the
        // next line, as in every click-word entry in this chapter.
        ClickWordData wordData4 = new ClickWordData("zhe_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The first argument joins two keys with a comma: the first slot holds the literal text
        // "NULL", not a null reference, and the second slot holds the numbered key.
        data4.SetClickWordData("NULL,c25-04", wordData4, "zhe_25_Zi");
        
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c25-05", "tangSeng_sp_1", string.Empty, "Bone 7");
        
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c25-06", "tongZi_sp_2", string.Empty, "00");
        
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c25-07", "tongZi_sp_3", string.Empty, "00");
        
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c25-08", "tangSeng_sp_2", string.Empty, "Bone 7");
        
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c25-09", "bajie_sp_1", string.Empty, "Bone 8");
        
        
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c25-10", "wk_sp_1", string.Empty, "Bone 10");
        
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c25-11", "shaSeng_sp_2", string.Empty, "Bone 9");
        
        ChapterEventData data12 = new ChapterEventData();
        ClickWordData wordData12 = new ClickWordData("fei_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data12.SetClickWordData("NULL,c25-12", wordData12, "fei_25_Zi");
        
        ChapterEventData data13 = new ChapterEventData();
        ClickWordData wordData13 = new ClickWordData("chang_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data13.SetClickWordData("NULL,c25-13", wordData13, "chang_25_Zi");

        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c25-14", "xiaobai_sp_1", string.Empty, "Bone 7");
        
        
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c25-15", "daXian_sp_1", string.Empty, "Bone 17");
        
        ChapterEventData data16 = new ChapterEventData();
        ClickWordData wordData16 = new ClickWordData("shu_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c25-16", wordData16, "shu_25_Zi");

        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c25-17", "daXian_sp_2", string.Empty, "Bone 17");
        
        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c25-18", "xiaobai_sp_2", string.Empty, "Bone 7");

        ChapterEventData data19 = new ChapterEventData();
        ClickWordData wordData19 = new ClickWordData("li_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data19.SetClickWordData("NULL,c25-19", wordData19, "li_25_Zi");
        
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c25-20", "daxian_sp_3", string.Empty, "Bone 17");
        
        ChapterEventData data21 = new ChapterEventData();
        ClickWordData wordData21 = new ClickWordData("cheng_25_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data21.SetClickWordData("NULL,c25-21", wordData21, "cheng_25_Zi");
                
        ChapterEventData data22 = new ChapterEventData();
        // This is the only single-speaker entry whose fourth argument is "Bone" with no number.
        data22.SetSinglePersonData("c25-22", "kwbj_sp_1", string.Empty, "Bone");
        
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c25-23", "wk_sp_2", string.Empty, "Bone 10");
        
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c25-24", "mowang_sp_1", string.Empty, "Bone 7");
        
        
        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c25-25", "wk_sp_3", string.Empty, "Bone 10");
        
        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c25-26", "mowang_sp_2", string.Empty, "Bone 7");
        
        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c25-27", "wk_sp_4", string.Empty, "Bone 6");
        
        ChapterEventData data28 = new ChapterEventData();
        data28.SetSinglePersonData("c25-28", "mowang_sp_3", string.Empty, "Bone 17");
        
        ChapterEventData data29 = new ChapterEventData();
        data29.SetSinglePersonData("c25-29", "mowang_sp_4", string.Empty, "Bone 9");
        
        ChapterEventData data30 = new ChapterEventData();
        // This closing aside uses "Aside02", while the opening aside uses "PangBai".
        data30.SetAsideData("c25-30", "Aside02");
        
        
        // SetData always creates a new list, so calling it directly replaces the cached list;
        // anyone still holding the old reference keeps the old entries.
        EventDataList = new List<ChapterEventData>();
        // The order of the Add calls is the event order, and each key number is one more than the
        // list index: index 0 is data1 (c25-01), index 3 is the click-word entry c25-04, and index
        // 29 is data30.
        EventDataList.Add(data1);
        EventDataList.Add(data2);
        EventDataList.Add(data3);
        EventDataList.Add(data4);
        EventDataList.Add(data5);
        EventDataList.Add(data6);
        EventDataList.Add(data7);
        EventDataList.Add(data8);
        EventDataList.Add(data9);
        EventDataList.Add(data10);
        EventDataList.Add(data11);
        EventDataList.Add(data12);
        EventDataList.Add(data13);
        EventDataList.Add(data14);
        EventDataList.Add(data15);
        EventDataList.Add(data16);
        EventDataList.Add(data17);
        EventDataList.Add(data18);
        EventDataList.Add(data19);
        EventDataList.Add(data20);
        EventDataList.Add(data21);
        EventDataList.Add(data22);
        EventDataList.Add(data23);
        EventDataList.Add(data24);
        EventDataList.Add(data25);
        EventDataList.Add(data26);
        EventDataList.Add(data27);
        EventDataList.Add(data28);
        EventDataList.Add(data29);
        EventDataList.Add(data30);
    }
}
