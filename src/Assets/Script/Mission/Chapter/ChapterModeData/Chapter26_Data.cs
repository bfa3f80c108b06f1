/*
 * Builds the chapter 26 script: 27 ChapterEventData entries that SetData creates and that GetData
 * caches in a static list on first request. The entries are asides, single speakers or click-word
 * prompts, added in data1 to data27 order, so list index N-1 holds key c26-NN. Unlike chapter 25,
 * every speaker entry names its speaker in the third argument, and every word prompt uses
 * "-1,-1,2,2" as the last word argument.
 */
using System.Collections.Generic;

public class Chapter26_Data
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
        // The first call builds the list; later calls go straight to the return.
        if(EventDataList == null)
        {
            SetData();
        }
        // The returned reference is the shared cached list, not a copy.
        return EventDataList;
    }
    
    
    /// <summary>
    /// 设置数据
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data1 = new ChapterEventData();
        // This opening aside is the only aside in the chapter.
        data1.SetAsideData("c26-01", "Aside1");
        
        ChapterEventData data2 = new ChapterEventData();
        // The third argument keeps the same value for a given speaker, such as "WuKong" for all
        // nine Wukongspeak entries, while the fourth argument changes from line to line of one
        // speaker, as with Bone 10, 6, 28, 7 and 5 for WuKong.
        data2.SetSinglePersonData("c26-02", "Daxianspeak1", "DaXian", "Bone 7");
        
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c26-03", "Tangsengspeak1", "TangSeng", "Bone 29");
        
        ChapterEventData data4 = new ChapterEventData();
        // The word object's first argument ("huo_26_Zi") differs from the third argument passed to
        // SetClickWordData ("huoZi"); every prompt in this chapter passes both spellings exactly
        // as written.
        ClickWordData wordData4 = new ClickWordData("huo_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        // As in chapter 25, the key pair puts the literal "NULL" in its first slot and the
        // numbered key in its second.
        data4.SetClickWordData("NULL,c26-04", wordData4, "huoZi");
        
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c26-05", "Bajiespeak1", "BaJie", "Bone 16");
        
        
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c26-06", "Wukongspeak1", "WuKong", "Bone 10");
        
        ChapterEventData data7 = new ChapterEventData();
        ClickWordData wordData7 = new ClickWordData("ban_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        data7.SetClickWordData("NULL,c26-07", wordData7, "banZi");
        
        ChapterEventData data8 = new ChapterEventData();
        ClickWordData wordData8 = new ClickWordData("fa_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        data8.SetClickWordData("NULL,c26-08", wordData8, "faZi");
        
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c26-09", "Tangsengspeak2", "TangSeng", "Bone 21");
        
        
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c26-10", "Wukongspeak2", "WuKong", "Bone 6");
        
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c26-11", "Xingjunspeak1", "XingJun", "Bone 25");
        
        ChapterEventData data12 = new ChapterEventData();
        ClickWordData wordData12 = new ClickWordData("zhong_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        data12.SetClickWordData("NULL,c26-12", wordData12, "zhongZi");
        
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c26-13", "Xingjunspeak2", "XingJun", "Bone 25");
        
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c26-14", "Wukongspeak3", "WuKong", "Bone 6");
        
        ChapterEventData data15 = new ChapterEventData();
        // These values are the same as the word object at data12, but a new object is created, so
        // the two prompts share no state.
        ClickWordData wordData15 = new ClickWordData("zhong_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        // c26-15 uses the "zhongZi" prompt that c26-12 already used; the two remain separate
        // entries in the list.
        data15.SetClickWordData("NULL,c26-15", wordData15, "zhongZi");
        
        ChapterEventData data16 = new ChapterEventData();
        data16.SetSinglePersonData("c26-16", "Xingjunspeak3", "XingJun", "Bone 25");
        
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c26-17", "Wukongspeak4", "WuKong", "Bone 6");
        
        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c26-18", "Wukongspeak5", "WuKong", "Bone 28");
        
        
        ChapterEventData data19 = new ChapterEventData();
        ClickWordData wordData19 = new ClickWordData("zhao_26_Zi", "Word_Hui_Image_2", "ZiFinger", "-1,-1,2,2");
        data19.SetClickWordData("NULL,c26-19", wordData19, "zhaoZi");
        
        ChapterEventData data20 = new ChapterEventData();
        // The fourth argument here, and at data22, is a name ("SmallMonkey", "FatMonkey") rather
        // than a "Bone N" value.
        data20.SetSinglePersonData("c26-20", "Xiaohouspeak", "Xiaohou", "SmallMonkey");
        
        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c26-21", "Wukongspeak6", "WuKong", "Bone 7");
        
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c26-22", "Panghouspeak", "PangHou", "FatMonkey");
        
        
        
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c26-23", "Longwangspeak1", "LongWang", "Bone 4");
        
        ChapterEventData data24 = new ChapterEventData();
        data24.SetSinglePersonData("c26-24", "Wukongspeak7", "WuKong", "Bone 5");
        
        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c26-25", "Longwangspeak2", "LongWang", "Bone 4");
        
        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c26-26", "Wukongspeak8", "WuKong", "Bone 5");
        
        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c26-27", "Wukongspeak9", "WuKong", "Bone 5");
        
        
        
        
        // SetData always starts a new list, so calling it again drops the cached list and rebuilds
        // every entry.
        EventDataList = new List<ChapterEventData>();
        // Index 0 is data1 (c26-01) and index 26 is data27 (c26-27); moving an Add line changes
        // where that event appears in the list.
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
    }
}
