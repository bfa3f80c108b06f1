/*
 * Supplies chapter 27's script as 20 ChapterEventData entries, built by SetData and cached by
 * GetData on first use. Besides single speakers and click-word prompts, it includes one two-person
 * exchange built from a TwoPersonSpeakData order list. The first entry carries two keys, so keys
 * no longer line up with list positions. From index 1 to 17 the key number is the index plus two;
 * for example, index 1 (data2) is c27-03.
 */
using System.Collections.Generic;


public class Chapter27_Data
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
        // A null field means the list has not been built yet; only then does SetData run.
        if(EventDataList == null)
        {
            SetData();
        }
        return EventDataList;
    }
    
    
    /// <summary>
    /// 设置数据
    /// </summary>
    public static void SetData()
    {
        ChapterEventData data1 = new ChapterEventData();
        ClickWordData wordData1 = new ClickWordData("gan_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        // Both slots of the key pair hold real keys here, c27-01 and c27-02, whereas later prompts
        // put "NULL" in the first slot.
        data1.SetClickWordData("c27-01,c27-02", wordData1, "ganzi");
        
        ChapterEventData data2 = new ChapterEventData();
        // Every Wukongspeak line in this chapter passes "Monkey" as the third argument.
        data2.SetSinglePersonData("c27-03", "Wukongspeak1", "Monkey", "Bone 6");
        
        ChapterEventData data3 = new ChapterEventData();
        data3.SetSinglePersonData("c27-04", "Wukongspeak2", "Monkey", "Bone 7");
        
        ChapterEventData data4 = new ChapterEventData();
        data4.SetSinglePersonData("c27-05", "Wukongspeak3", "Monkey", "Bone 17");
        
        
        ChapterEventData data5 = new ChapterEventData();
        ClickWordData wordData5 = new ClickWordData("wen_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data5.SetClickWordData("NULL,c27-06", wordData5, "wenzi");
        
        ChapterEventData data6 = new ChapterEventData();
        data6.SetSinglePersonData("c27-07", "Tudispeak1", "Tudi", "Bone 9");
        
        ChapterEventData data7 = new ChapterEventData();
        data7.SetSinglePersonData("c27-08", "Wukongspeak4", "Monkey", "Bone 18");
        
        ChapterEventData data8 = new ChapterEventData();
        // This is the only entry in the chapter whose fourth argument is null rather than a
        // string.
        data8.SetSinglePersonData("c27-09", "Tudispeak2", "Tudi", null);
        
        ChapterEventData data9 = new ChapterEventData();
        data9.SetSinglePersonData("c27-10", "Tudispeak3", "Tudi", "Bone 9");
        
        ChapterEventData data10 = new ChapterEventData();
        ClickWordData wordData10 = new ClickWordData("guang_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data10.SetClickWordData("NULL,c27-11", wordData10, "guangzi");
        
        ChapterEventData data11 = new ChapterEventData();
        data11.SetSinglePersonData("c27-12", "Wukongspeak5", "Monkey", "Bone 18");
        
        ChapterEventData data12 = new ChapterEventData();
        // The fourth argument "wuk" is shared by the three Wukongspeak entries at c27-13, c27-15
        // and c27-16.
        data12.SetSinglePersonData("c27-13", "Wukongspeak6", "Monkey", "wuk");

        ChapterEventData data13 = new ChapterEventData();
        ClickWordData wordData13 = new ClickWordData("tai_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data13.SetClickWordData("NULL,c27-14", wordData13, "taizi");
        
        ChapterEventData data14 = new ChapterEventData();
        // The second name here is Wukongspeak14, between Wukongspeak6 and Wukongspeak7; each name
        // is passed exactly as written, not worked out from the entry's position.
        data14.SetSinglePersonData("c27-15", "Wukongspeak14", "Monkey", "wuk");
        
        ChapterEventData data15 = new ChapterEventData();
        data15.SetSinglePersonData("c27-16", "Wukongspeak7", "Monkey", "wuk");
        
        ChapterEventData data16 = new ChapterEventData();
        ClickWordData wordData16 = new ClickWordData("dao_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data16.SetClickWordData("NULL,c27-17", wordData16, "daozi");

        ChapterEventData data17 = new ChapterEventData();
        data17.SetSinglePersonData("c27-18", "Wukongspeak8", "Monkey", "Bone 13");
        
        ChapterEventData data18 = new ChapterEventData();
        ClickWordData wordData18 = new ClickWordData("zhu_27_Zi", "Word_Hui_Image_2", "ZiFinger", "0,0,2,2");
        data18.SetClickWordData("NULL,c27-19", wordData18, "zhuzi");

        ChapterEventData data19 = new ChapterEventData();
        TwoPersonSpeakData speakData19 = new TwoPersonSpeakData();
        // The string alternates key and flag in eight pairs, and the flags alternate starting from
        // false: c27-20 is paired with false and c27-21 with true.
        speakData19.SetOrderList("c27-20,false,c27-21,true,c27-22,false,c27-23,true,c27-24,false,c27-25,true,c27-27,false,c27-28,true");
        // Two names and two vectors are passed, and the vectors differ only in the sign of x:
        // (1,1,1) against (-1,1,1).
        speakData19.setDirection("guanyin","cp27_2",new UnityEngine.Vector3(1,1,1),new UnityEngine.Vector3(-1,1,1));
        // The second argument follows the same "Wukongspeak" naming as the single-speaker entries.
        data19.SetTwoPersonData(speakData19,"Wukongspeak9");
        
        ChapterEventData data20 = new ChapterEventData();
        data20.SetSinglePersonData("c27-29", "Wukongspeak13", "Monkey", "Bone 23");
        
        // Each SetData call builds a new list and replaces the cached one.
        EventDataList = new List<ChapterEventData>();
        // Index 18 is data19, the two-person block; index 19 is data20, keyed c27-29.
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
    }
}
