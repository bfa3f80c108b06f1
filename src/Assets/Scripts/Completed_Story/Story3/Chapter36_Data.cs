/*
 * Builds and caches the 37 ordered events for chapter 36. Unlike chapters 34 and 35, it starts
 * with speaker lines rather than narration, and its single narration entry falls midway, at
 * "c36-22". Speaker keys follow a name-plus-"Speak"-plus-number pattern, and the third argument
 * repeats that name. GetData builds the list once through SetData and then returns the same
 * instance. Entries are added in id order, so "c36-22" is at index 21.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chapter36_Data
{
    /// <summary>
    /// Null until GetData or SetData first runs, then always a full list of 37 entries.
    /// </summary>
    private static List<ChapterEventData> EventDataList;

    public Chapter36_Data()
	{
	}

    /// <summary>
    /// Lazily builds the list on the first call and afterwards returns the cached reference. The
    /// list is shared and mutable across all callers.
    /// </summary>
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null) { SetData(); }
        return EventDataList;
    }

    /// <summary>
    /// Rebuilds from scratch on each call, creating fresh event and click-word objects and
    /// replacing the static reference. An existing holder of the old list is not updated.
    /// </summary>
    public static void SetData()
    {
        ChapterEventData ced1 = new ChapterEventData();
        // The first event is a speaker line. Code that expects index 0 to be narration, as in
        // chapters 34 and 35, does not hold here.
        ced1.SetSinglePersonData("c36-01", "WeiBingSpeak1", "WeiBing", "Bone 8");

        ChapterEventData ced2 = new ChapterEventData();
        ced2.SetSinglePersonData("c36-02", "WeiBingSpeak2", "WeiBing", "Bone 6");

        ChapterEventData ced3 = new ChapterEventData();
        ced3.SetSinglePersonData("c36-03", "XiaoBaiSpeak1", "XiaoBai", "Bone 3");

        ChapterEventData ced4 = new ChapterEventData();
        ced4.SetSinglePersonData("c36-04", "TangSenSpeak1", "TangSen", "Bone 7");

        ChapterEventData ced5 = new ChapterEventData();
        ClickWordData cwd1 = new ClickWordData("jian_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        // The last argument here uses capitalised syllables such as "Jian" and "Ping", while
        // chapters 34 and 35 use lower-case forms ending in "zi". Each value is passed through
        // exactly as written.
        ced5.SetClickWordData("NULL,c36-05", cwd1, "Jian");

        ChapterEventData ced6 = new ChapterEventData();
        ced6.SetSinglePersonData("c36-06", "TangSenSpeak2", "TangSen", "Bone 12");

        ChapterEventData ced7 = new ChapterEventData();
        cwd1 = new ClickWordData("pin_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced7.SetClickWordData("NULL,c36-07", cwd1, "Ping");

        ChapterEventData ced8 = new ChapterEventData();
        ced8.SetSinglePersonData("c36-08", "TangSenSpeak3", "TangSen", "Bone 12");

        ChapterEventData ced9 = new ChapterEventData();
        ced9.SetSinglePersonData("c36-09", "SaSenSpeak1", "SaSen", "Bone 11");

        ChapterEventData ced10 = new ChapterEventData();
        // The fourth argument is not always of the "Bone N" form. Every HeiYing entry in this
        // chapter passes "wanyaozhiwang" instead, and the call takes it as an ordinary string.
        ced10.SetSinglePersonData("c36-10", "HeiYingSpeak1", "HeiYing", "wanyaozhiwang");

        ChapterEventData ced11 = new ChapterEventData();
        ced11.SetSinglePersonData("c36-11", "MoWangSpeak1", "MoWang", "Bone 3");

        ChapterEventData ced12 = new ChapterEventData();
        ced12.SetSinglePersonData("c36-12", "HeiYingSpeak2", "HeiYing", "wanyaozhiwang");

        ChapterEventData ced13 = new ChapterEventData();
        ced13.SetSinglePersonData("c36-13", "MoWangSpeak2", "MoWang", "Bone 3");

        ChapterEventData ced14 = new ChapterEventData();
        ced14.SetSinglePersonData("c36-14", "HeiYingSpeak3", "HeiYing", "wanyaozhiwang");

        ChapterEventData ced15 = new ChapterEventData();
        ced15.SetSinglePersonData("c36-15", "JinJiaoSpeak1", "JinJiao", "Bone 8");

        ChapterEventData ced16 = new ChapterEventData();
        ced16.SetSinglePersonData("c36-16", "YinJiaoSpeak1", "YinJiao", "Bone 9");

        ChapterEventData ced17 = new ChapterEventData();
        ced17.SetSinglePersonData("c36-17", "HeiYingSpeak4", "HeiYing", "wanyaozhiwang");

        ChapterEventData ced18 = new ChapterEventData();
        ced18.SetSinglePersonData("c36-18", "JinJiaoSpeak2", "JinJiao", "Bone 8");

        ChapterEventData ced19 = new ChapterEventData();
        cwd1 = new ClickWordData("jin_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced19.SetClickWordData("NULL,c36-19", cwd1, "Jin");

        ChapterEventData ced20 = new ChapterEventData();
        ced20.SetSinglePersonData("c36-20", "YinJiaoSpeak2", "YinJiao", "Bone 9");

        ChapterEventData ced21 = new ChapterEventData();
        cwd1 = new ClickWordData("yin_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced21.SetClickWordData("NULL,c36-21", cwd1, "Yin");

        ChapterEventData ced22 = new ChapterEventData();
        // This is the only narration entry in the chapter, placed between two click-word steps. It
        // reuses the "Aside01" key that chapters 34 and 35 use for their openings.
        ced22.SetAsideData("c36-22", "Aside01");

        ChapterEventData ced23 = new ChapterEventData();
        cwd1 = new ClickWordData("xiong_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        // Two click-word events follow each other here, so the sequence does not always alternate
        // between speaking and clicking.
        ced23.SetClickWordData("NULL,c36-23", cwd1, "Xiong");

        ChapterEventData ced24 = new ChapterEventData();
        cwd1 = new ClickWordData("di_36_Zi", "Word_Hui_Image_1", "ZiFinger", "0,0,2,2");
        ced24.SetClickWordData("NULL,c36-24", cwd1, "Di");

        ChapterEventData ced25 = new ChapterEventData();
        ced25.SetSinglePersonData("c36-25", "JinJiaoSpeak3", "JinJiao", "Bone 42");

        ChapterEventData ced26 = new ChapterEventData();
        ced26.SetSinglePersonData("c36-26", "YinJiaoSpeak3", "YinJiao", "Bone 43");

        ChapterEventData ced27 = new ChapterEventData();
        ced27.SetSinglePersonData("c36-27", "HeiYingSpeak5", "HeiYing", "wanyaozhiwang");

        ChapterEventData ced28 = new ChapterEventData();
        ced28.SetSinglePersonData("c36-28", "BaJieSpeak1", "BaJie", "Bone 10");

        ChapterEventData ced29 = new ChapterEventData();
        ced29.SetSinglePersonData("c36-29", "XiaoBaiSpeak2", "XiaoBai", "Bone 7");

        ChapterEventData ced30 = new ChapterEventData();
        ced30.SetSinglePersonData("c36-30", "BaJieSpeak2", "BaJie", "Bone 10");

        ChapterEventData ced31 = new ChapterEventData();
        ced31.SetSinglePersonData("c36-31", "YaoGuaiSpeak1", "YaoGuai", "Bone 8");

        ChapterEventData ced32 = new ChapterEventData();
        ced32.SetSinglePersonData("c36-32", "YaoGuaiSpeak2", "YaoGuai", "Bone 6");

        ChapterEventData ced33 = new ChapterEventData();
        ced33.SetSinglePersonData("c36-33", "SaSenSpeak2", "SaSen", "Bone 9");

        ChapterEventData ced34 = new ChapterEventData();
        ced34.SetSinglePersonData("c36-34", "MonkeySpeak1", "Monkey", "Bone 13");

        ChapterEventData ced35 = new ChapterEventData();
        ced35.SetSinglePersonData("c36-35", "MonkeySpeak2", "Monkey", "Bone 13");

        ChapterEventData ced36 = new ChapterEventData();
        ced36.SetSinglePersonData("c36-36", "YaoGuaiSpeak3", "YaoGuai", "Bone 8");

        ChapterEventData ced37 = new ChapterEventData();
        ced37.SetSinglePersonData("c36-37", "YaoGuaiSpeak4", "YaoGuai", "Bone 8");

        // The list is created only after all 37 entries are configured and is filled strictly in
        // id order.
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
        EventDataList.Add(ced34);
        EventDataList.Add(ced35);
        EventDataList.Add(ced36);
        // The last Add brings the count to 37. The id numbers and list positions stay aligned only
        // while every Add keeps this ascending order.
        EventDataList.Add(ced37);
    }
}
