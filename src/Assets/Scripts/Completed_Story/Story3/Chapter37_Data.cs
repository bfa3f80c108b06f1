/*
 * Builds and caches the 34 ordered events for chapter 37. The list holds speaker lines and
 * click-a-word steps but no narration entry. GetData triggers SetData once, while the static list
 * is null, and then returns that shared instance on every call. Entries are appended in id order,
 * so "c37-06", the first click-word step, sits at index 5.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter37_Data
{
    /// <summary>
    /// Null until first populated. After that it always holds the complete 34-entry list unless
    /// SetData replaces it.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    public Chapter37_Data()
	{
	}

    /// <summary>
    /// Builds the list on first use and returns the cached reference afterwards. Callers share one
    /// mutable list.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null) { SetData(); }
        return EventDataList;
    }

    /// <summary>
    /// Each call builds new event objects and swaps the static reference. Lists obtained before the
    /// call keep their old contents.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData ced1 = new ChapterEventData();
        // Opens directly on a speaker line, with no narration entry anywhere in this chapter's
        // list.
        ced1.SetSinglePersonData("c37-01", "YinJiaoSpeak1", "YinJiao", "Bone 11");

        ChapterEventData ced2 = new ChapterEventData();
        ced2.SetSinglePersonData("c37-02", "JinJiaoSpeak1", "JinJiao", "Bone 12");

        ChapterEventData ced3 = new ChapterEventData();
        ced3.SetSinglePersonData("c37-03", "YinJiaoSpeak2", "YinJiao", "Bone 11");

        ChapterEventData ced4 = new ChapterEventData();
        ced4.SetSinglePersonData("c37-04", "JinJiaoSpeak2", "JinJiao", "Bone 12");

        ChapterEventData ced5 = new ChapterEventData();
        ced5.SetSinglePersonData("c37-05", "YinJiaoSpeak3", "YinJiao", "Bone 6");

        ChapterEventData ced6 = new ChapterEventData();
        // All click-word steps in this chapter share the same image, finger and "0,0,2,2"
        // arguments. Only the key and the final syllable change from one word to the next.
        ClickWordData cwd1 = new ClickWordData("dui_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced6.SetClickWordData("NULL,c37-06", cwd1, "Dui");

        ChapterEventData ced7 = new ChapterEventData();
        ced7.SetSinglePersonData("c37-07", "MonkeySpeak1", "Monkey", "Bone 7");

        ChapterEventData ced8 = new ChapterEventData();
        ced8.SetSinglePersonData("c37-08", "TangSenSpeak1", "TangSen", "Bone 14");

        ChapterEventData ced9 = new ChapterEventData();
        ced9.SetSinglePersonData("c37-09", "MonkeySpeak2", "Monkey", "Bone 7");

        ChapterEventData ced10 = new ChapterEventData();
        ced10.SetSinglePersonData("c37-10", "JinJiaoSpeak3", "JinJiao", "Bone 11");

        ChapterEventData ced11 = new ChapterEventData();
        ced11.SetSinglePersonData("c37-11", "JinJiaoSpeak4", "JinJiao", "Bone 11");

        ChapterEventData ced12 = new ChapterEventData();
        cwd1 = new ClickWordData("ba_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced12.SetClickWordData("NULL,c37-12", cwd1, "Ba");

        ChapterEventData ced13 = new ChapterEventData();
        ced13.SetSinglePersonData("c37-13", "YinJiaoSpeak4", "YinJiao", "Bone 12");

        ChapterEventData ced14 = new ChapterEventData();
        cwd1 = new ClickWordData("lian_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced14.SetClickWordData("NULL,c37-14", cwd1, "Lian");

        ChapterEventData ced15 = new ChapterEventData();
        ced15.SetSinglePersonData("c37-15", "MonkeySpeak3", "Monkey", "Bone 18");

        ChapterEventData ced16 = new ChapterEventData();
        ced16.SetSinglePersonData("c37-16", "JinJiaoSpeak5", "JinJiao", "Bone 9");

        ChapterEventData ced17 = new ChapterEventData();
        ced17.SetSinglePersonData("c37-17", "YinJiaoSpeak5", "YinJiao", "Bone 12");

        ChapterEventData ced18 = new ChapterEventData();
        ced18.SetSinglePersonData("c37-18", "MonkeySpeak4", "Monkey", "Bone 7");

        ChapterEventData ced19 = new ChapterEventData();
        ced19.SetSinglePersonData("c37-19", "YinJiaoSpeak6", "YinJiao", "Bone 12");

        ChapterEventData ced20 = new ChapterEventData();
        ced20.SetSinglePersonData("c37-20", "JinJiaoSpeak6", "JinJiao", "Bone 10");

        ChapterEventData ced21 = new ChapterEventData();
        cwd1 = new ClickWordData("jian_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced21.SetClickWordData("NULL,c37-21", cwd1, "Jian");

        ChapterEventData ced22 = new ChapterEventData();
        ced22.SetSinglePersonData("c37-22", "JinJiaoSpeak7", "JinJiao", "Bone 10");

        ChapterEventData ced23 = new ChapterEventData();
        ced23.SetSinglePersonData("c37-23", "XiaoBaiSpeak1", "XiaoBai", "Bone 27");

        ChapterEventData ced24 = new ChapterEventData();
        // The fourth argument here is "baj", not a "Bone N" string. It is passed as written, like
        // every other value in this call.
        ced24.SetSinglePersonData("c37-24", "BaJieSpeak1", "BaJie", "baj");

        ChapterEventData ced25 = new ChapterEventData();
        cwd1 = new ClickWordData("dao_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced25.SetClickWordData("NULL,c37-25", cwd1, "Dao");

        ChapterEventData ced26 = new ChapterEventData();
        ced26.SetSinglePersonData("c37-26", "TangSenSpeak2", "TangSen", "Bone 19");

        ChapterEventData ced27 = new ChapterEventData();
        ced27.SetSinglePersonData("c37-27", "MonkeySpeak5", "Monkey", "Bone 29");

        ChapterEventData ced28 = new ChapterEventData();
        ced28.SetSinglePersonData("c37-28", "BaJieSpeak2", "BaJie", "Bone 23");

        ChapterEventData ced29 = new ChapterEventData();
        cwd1 = new ClickWordData("gua_37_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced29.SetClickWordData("NULL,c37-29", cwd1, "Gua");

        ChapterEventData ced30 = new ChapterEventData();
        ced30.SetSinglePersonData("c37-30", "MonkeySpeak6", "Monkey", "Bone 30");

        ChapterEventData ced31 = new ChapterEventData();
        ced31.SetSinglePersonData("c37-31", "XiaoYaoSpeak1", "XiaoYao", "Bone 40");

        ChapterEventData ced32 = new ChapterEventData();
        // "2" is another fourth-argument value outside the "Bone N" form, used for both
        // JinJiaoSpeak8 and JinJiaoSpeak9.
        ced32.SetSinglePersonData("c37-32", "JinJiaoSpeak8", "JinJiao", "2");

        ChapterEventData ced33 = new ChapterEventData();
        ced33.SetSinglePersonData("c37-33", "YinJiaoSpeak7", "YinJiao", "Bone 6");

        ChapterEventData ced34 = new ChapterEventData();
        ced34.SetSinglePersonData("c37-34", "JinJiaoSpeak9", "JinJiao", "2");

        // Created only once all 34 entries exist. The Add calls below set the list order directly.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(ced1);
        EventDataList.Add(ced2);
        EventDataList.Add(ced3);
        EventDataList.Add(ced4);
        EventDataList.Add(ced5);
        EventDataList.Add(ced6);
        EventDataList.Add(ced7);
        EventDataList.Add(ced8);
        EventDataList.Add(ced9);
        EventDataList.Add(ced10);
        EventDataList.Add(ced11);
        EventDataList.Add(ced12);
        EventDataList.Add(ced13);
        EventDataList.Add(ced14);
        EventDataList.Add(ced15);
        EventDataList.Add(ced16);
        EventDataList.Add(ced17);
        EventDataList.Add(ced18);
        EventDataList.Add(ced19);
        EventDataList.Add(ced20);
        EventDataList.Add(ced21);
        EventDataList.Add(ced22);
        EventDataList.Add(ced23);
        EventDataList.Add(ced24);
        EventDataList.Add(ced25);
        EventDataList.Add(ced26);
        EventDataList.Add(ced27);
        EventDataList.Add(ced28);
        EventDataList.Add(ced29);
        EventDataList.Add(ced30);
        EventDataList.Add(ced31);
        EventDataList.Add(ced32);
        EventDataList.Add(ced33);
        // The final Add makes the count 34. Inserting an event anywhere earlier shifts every later
        // index by one.
        EventDataList.Add(ced34);
    }
}
