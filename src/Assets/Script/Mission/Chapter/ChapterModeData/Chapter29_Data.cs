/*
 * Provides chapter 29's script as 35 ChapterEventData entries, built by SetData and kept in a
 * static list that GetData fills on its first call and returns afterwards. The chapter opens with
 * MoWang speaking rather than with an aside, and its one aside (data7) sits among the speaker
 * lines. Six click-word prompts are spread through the speaker entries. Keys c29-01 to c29-35
 * match the data numbers, so list index i holds key number i+1, and reordering the Add lines
 * changes which key appears at each position.
 */
using System.Collections.Generic;


public class Chapter29_Data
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
        // Only a null field starts a build.
        if(EventDataList == null)
        {
            SetData();
        }
        // Every caller gets the same list back.
        return EventDataList;
    }
    
    
    /// <summary>
    /// 设置数据
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data1 = new ChapterEventData();
        // MoWang's fourth argument here ("Bone 3") differs from the values used for MoWang in
        // chapter 28; each chapter sets its own.
        data1.SetSinglePersonData("c29-01", "Mowangspeak1", "MoWang", "Bone 3");
        
        ChapterEventData data2 = new ChapterEventData();
        ClickWordData wordData2 = new ClickWordData("gao_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // As in the earlier chapters, the key pair puts the literal "NULL" first and the numbered
        // key second, and the prompt name drops the "_29_" part of the word name.
        data2.SetClickWordData("NULL,c29-02", wordData2, "gaozi");
        
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c29-03", "Mowangspeak2", "MoWang", "Bone 3");
        
        ChapterEventData data4 = new ChapterEventData();
        // The fourth argument here is a name ("wanyaozhiwang") rather than "Bone N", the only such
        // entry in this chapter.
        data4.SetSinglePersonData("c29-04", "Heiyingspeak1", "HeiYing", "wanyaozhiwang");
        
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c29-05", "Zhongyaospeak", "ZhongYao", "Bone 5");
        
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c29-06", "Huangpaospeak1", "HuangPao", "Bone 8");
        
        ChapterEventData data7 = new ChapterEventData();
        // The chapter's only aside comes after six speaker and prompt entries.
        data7.SetAsideData("c29-07", "Aside1");
        
        ChapterEventData data8 = new ChapterEventData();
        data8.SetSinglePersonData("c29-08", "Weibingspeak1", "Weibing", "Bone 18");
        
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c29-09", "Weibingspeak2", "Weibing", "Bone 18");
        
        ChapterEventData data10 = new ChapterEventData();
        // BaJie lines use Bone 20, 21, 23 and 34 depending on the line; the value belongs to the
        // entry, not to the speaker.
        data10.SetSinglePersonData("c29-10", "Bajiespeak1", "BaJie", "Bone 20");
        
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c29-11", "Tangsengspeak1", "TangSeng", "Bone 22");
        
        ChapterEventData data12 = new ChapterEventData();
        ClickWordData wordData12 = new ClickWordData("jiu_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data12.SetClickWordData("NULL,c29-12", wordData12, "jiuzi");
        
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c29-13", "Bajiespeak2", "BaJie", "Bone 20");
        
        ChapterEventData data14 = new ChapterEventData();
        data14.SetSinglePersonData("c29-14", "Tangsengspeak2", "TangSeng", "Bone 22");

        ChapterEventData data15 = new ChapterEventData();
        ClickWordData wordData15 = new ClickWordData("wu_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data15.SetClickWordData("NULL,c29-15", wordData15, "wuzi");
        
        ChapterEventData data16 = new ChapterEventData();
        data16.SetSinglePersonData("c29-16", "Bajiespeak3", "BaJie", "Bone 21");
        
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c29-17", "Tangsengspeak3", "TangSeng", "Bone 26");
        
        ChapterEventData data18 = new ChapterEventData();
        ClickWordData wordData18 = new ClickWordData("mi_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data18.SetClickWordData("NULL,c29-18", wordData18, "mizi");
        
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c29-19", "Bajiespeak4", "BaJie", "Bone 23");
        
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c29-20", "Wukongspeak1", "WuKong", "Bone 24");
        
        ChapterEventData data21 = new ChapterEventData();
        // Bajiespeak8 is used between Bajiespeak4 and Bajiespeak5; the second name is passed as
        // written, not worked out from position.
        data21.SetSinglePersonData("c29-21", "Bajiespeak8", "BaJie", "Bone 23");
        
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c29-22", "Shasengspeak1", "ShaSeng", "Bone 27");
        
        ChapterEventData data23 = new ChapterEventData();
        data23.SetSinglePersonData("c29-23", "Bajiespeak5", "BaJie", "Bone 23");
       
        ChapterEventData data24 = new ChapterEventData();
        ClickWordData wordData24 = new ClickWordData("ye_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data24.SetClickWordData("NULL,c29-24", wordData24, "yezi");
        
        ChapterEventData data25 = new ChapterEventData();
        // The four later HuangPao entries all use "Bone 28", while the first, at c29-06, uses
        // "Bone 8".
        data25.SetSinglePersonData("c29-25", "Huangpaospeak2", "HuangPao", "Bone 28");
        
        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c29-26", "Bajiespeak6", "BaJie", "Bone 23");
        
        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c29-27", "Bajiespeak7", "BaJie", "Bone 34");
        
        ChapterEventData data28 = new ChapterEventData();
        data28.SetSinglePersonData("c29-28", "Huangpaospeak3", "HuangPao", "Bone 28");
        
        ChapterEventData data29 = new ChapterEventData();
        data29.SetSinglePersonData("c29-29", "Wukongspeak2", "WuKong", "Bone 32");

        ChapterEventData data30 = new ChapterEventData();
        data30.SetSinglePersonData("c29-30", "Huangpaospeak4", "HuangPao", "Bone 28");
        
        ChapterEventData data31 = new ChapterEventData();
        data31.SetSinglePersonData("c29-31", "Wukongspeak3", "WuKong", "Bone 37");
        
        ChapterEventData data32 = new ChapterEventData();
        data32.SetSinglePersonData("c29-32", "Shasengspeak2", "ShaSeng", "Bone 31");
        
        ChapterEventData data33 = new ChapterEventData();
        ClickWordData wordData33 = new ClickWordData("xing_29_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // This is the chapter's last word prompt, c29-33; only two speaker entries follow it.
        data33.SetClickWordData("NULL,c29-33", wordData33, "xingzi");
        
        ChapterEventData data34 = new ChapterEventData();
        data34.SetSinglePersonData("c29-34", "Xiaobaispeak1", "XiaoBai", "Bone 39");
        
        ChapterEventData data35 = new ChapterEventData();
        data35.SetSinglePersonData("c29-35", "Huangpaospeak5", "HuangPao", "Bone 28");

        // Each time SetData runs it builds a new list and replaces the cached one.
        EventDataList = new List<ChapterEventData>();
        // Index 0 is data1 (c29-01) and index 34 is data35 (c29-35); index 6 is the aside.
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
        EventDataList.Add(data31);
        EventDataList.Add(data32);
        EventDataList.Add(data33);
        EventDataList.Add(data34);
        EventDataList.Add(data35);
    }
}
