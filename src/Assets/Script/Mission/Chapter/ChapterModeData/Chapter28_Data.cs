/*
 * Defines chapter 28's script: 32 ChapterEventData entries that SetData builds and appends in
 * data1 to data32 order, and that GetData caches in a static list on first use. Asides sit at the
 * first and last positions, with single-speaker lines and six click-word prompts between them.
 * Keys run from c28-01 to c28-32 without gaps, so the entry at list index i has key number i+1.
 * All the word prompts use the same image, finger name and "0,0,2,2" values; only the word name
 * and key differ.
 */
using System.Collections.Generic;


public class Chapter28_Data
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
        // The list is built only while the field is still null.
        if(EventDataList == null)
        {
            SetData();
        }
        // The shared list is returned by reference, so changes made by a caller are seen by all
        // callers.
        return EventDataList;
    }
    
    
    /// <summary>
    /// 设置数据
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data1 = new ChapterEventData();
        // Opening aside; the closing aside is data32, with "Aside2".
        data1.SetAsideData("c28-01", "Aside1");
        
        ChapterEventData data2 = new ChapterEventData();
        // The fourth argument is not fixed per speaker: the Monkey lines use Bone 28, 30 and 32 at
        // different points.
        data2.SetSinglePersonData("c28-02", "Wukongspeak1", "Monkey", "Bone 28");
        
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c28-03", "Daxianspeak1", "DaXian", "Bone 17");
        
        ChapterEventData data4 = new ChapterEventData();
        data4.SetSinglePersonData("c28-04", "Wukongspeak2", "Monkey", "Bone 30");
        
        ChapterEventData data5 = new ChapterEventData();
        data5.SetSinglePersonData("c28-05", "Tangsengspeak1", "TangSeng", "Bone 21");
        
        ChapterEventData data6 = new ChapterEventData();
        // The SetClickWordData third argument drops the "_28_" part of the word name ("miao_28_Zi"
        // becomes "miaozi"), and the other prompts in this chapter follow the same pattern.
        ClickWordData wordData6 = new ClickWordData("miao_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data6.SetClickWordData("NULL,c28-06", wordData6, "miaozi");
        
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c28-07", "Tangsengspeak2", "TangSeng", "Bone 21");
        
        ChapterEventData data8 = new ChapterEventData();
        ClickWordData wordData8 = new ClickWordData("cao_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data8.SetClickWordData("NULL,c28-08", wordData8, "caozi");
        
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c28-09", "Wukongspeak3", "Monkey", "Bone 28");
        
        ChapterEventData data10 = new ChapterEventData();
        data10.SetSinglePersonData("c28-10", "Xiaobaispeak1", "XiaoBai", "Bone 20");
        
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c28-11", "Bajiespeak1", "Bajie", "Bone 16");
        
        ChapterEventData data12 = new ChapterEventData();
        data12.SetSinglePersonData("c28-12", "Daxianspeak2", "DaXian", "Bone 17");
        
        ChapterEventData data13 = new ChapterEventData();
        data13.SetSinglePersonData("c28-13", "Wukongspeak4", "Monkey", "Bone 30");

        ChapterEventData data14 = new ChapterEventData();
        ClickWordData wordData14 = new ClickWordData("ying_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data14.SetClickWordData("NULL,c28-14", wordData14, "yingzi");
        
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c28-15", "Wukongspeak5", "Monkey", "Bone 32");
        
        ChapterEventData data16 = new ChapterEventData();
        // The first four MoWang lines use "Bone 61"; later ones switch to 48 and 55.
        data16.SetSinglePersonData("c28-16", "Mowangspeak1", "MoWang", "Bone 61");
        
        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c28-17", "Wukongspeak6", "Monkey", "Bone 32");

        ChapterEventData data18 = new ChapterEventData();
        data18.SetSinglePersonData("c28-18", "Mowangspeak2", "MoWang", "Bone 61");
        
        ChapterEventData data19 = new ChapterEventData();
        data19.SetSinglePersonData("c28-19", "Mowangspeak3", "MoWang", "Bone 61");
        
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c28-20", "Wukongspeak7", "Monkey", "Bone 32");
        
        ChapterEventData data21 = new ChapterEventData();
        data21.SetSinglePersonData("c28-21", "Bajiespeak2", "Bajie", "Bone 13");        
        
        ChapterEventData data22 = new ChapterEventData();
        data22.SetSinglePersonData("c28-22", "Xiaobaispeak2", "XiaoBai", "Bone 14");
        
        ChapterEventData data23 = new ChapterEventData();
        ClickWordData wordData23 = new ClickWordData("shen_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // Two word prompts come back to back here (c28-23 and c28-24) with no speaker line between
        // them.
        data23.SetClickWordData("NULL,c28-23", wordData23, "shenzi");
        
        ChapterEventData data24 = new ChapterEventData();
        ClickWordData wordData24 = new ClickWordData("me_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data24.SetClickWordData("NULL,c28-24", wordData24, "mezi");
        
        ChapterEventData data25 = new ChapterEventData();
        data25.SetSinglePersonData("c28-25", "Mowangspeak4", "MoWang", "Bone 61");
        
        ChapterEventData data26 = new ChapterEventData();
        data26.SetSinglePersonData("c28-26", "Daxianspeak3", "DaXian", "Bone 17");
        
        ChapterEventData data27 = new ChapterEventData();
        data27.SetSinglePersonData("c28-27", "Mowangspeak5", "MoWang", "Bone 48");
        
        ChapterEventData data28 = new ChapterEventData();
        ClickWordData wordData28 = new ClickWordData("guang_28_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // The prompt name "guangzi" also appears in chapter 27, but there the word object is built
        // from "guang_27_Zi"; each chapter creates its own object.
        data28.SetClickWordData("NULL,c28-28", wordData28, "guangzi");
        
        ChapterEventData data29 = new ChapterEventData();
        data29.SetSinglePersonData("c28-29", "Wukongspeak9", "Monkey", "Bone 32");
        
        ChapterEventData data30 = new ChapterEventData();
        data30.SetSinglePersonData("c28-30", "Mowangspeak6", "MoWang", "Bone 48");
        
        ChapterEventData data31 = new ChapterEventData();
        data31.SetSinglePersonData("c28-31", "Mowangspeak7", "MoWang", "Bone 55");
        
        ChapterEventData data32 = new ChapterEventData();
        // This closing aside is the chapter's last event.
        data32.SetAsideData("c28-32", "Aside2");
        
        // Calling SetData again throws away the cached list and builds new entries.
        EventDataList = new List<ChapterEventData>();
        // The entries are appended in order: index 13 is data14, the c28-14 prompt, and index 31
        // is the closing aside.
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
    }
}
