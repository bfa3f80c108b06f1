/*
 * Builds the chapter 5 event list once and caches it in the static EventDataList, which GetData
 * fills through SetData on the first call. SetData writes each event on one line, with creation,
 * ClickWordData construction and configuration side by side. Here click-word ids pair two chapter
 * ids, and event keys are names rather than two-digit numbers.
 */
using System.Collections.Generic;

public class Chapter5_Data
{

    /// <summary>
    /// Shared cache for this chapter. It is null until first built and replaced if SetData runs
    /// again.
    /// </summary>
    private static List<ChapterEventData> EventDataList;
    public static List<ChapterEventData> GetData()
    {
        if (EventDataList == null)
            SetData();
        return EventDataList;
    }


    public static void SetData()
    {
        ChapterEventData CEdata;
        // Here the ClickWordData second argument is empty, and the third argument is specific to
        // each word. The first SetClickWordData argument pairs two real ids, c05-01 and c05-17,
        // instead of NULL and one id.
        CEdata = new ChapterEventData(); ClickWordData moveData = new ClickWordData("hui_05_Zi", "", "huiZiFinger", "0,0,2,2"); CEdata.SetClickWordData("c05-01,c05-17", moveData, "huiZi");
        // This aside event passes a named key, Aside02, instead of a bare two-digit string.
        ChapterEventData CEdata2 = new ChapterEventData(); CEdata2.SetAsideData("c05-02", "Aside02");
        ChapterEventData CEdata3 = new ChapterEventData(); moveData = new ClickWordData("shou_05_Zi", "", "shouZiFinger", "0,0,2,2"); CEdata3.SetClickWordData("c05-03,c05-18", moveData, "shouZi");
        // Single-person events in this chapter use a name as the second argument, and their fourth
        // arguments vary in form. All values are passed unchanged.
        ChapterEventData CEdata4 = new ChapterEventData(); CEdata4.SetSinglePersonData("c05-04", "xianNvSpeak", "", "xiannv q");
        ChapterEventData CEdata5 = new ChapterEventData(); moveData = new ClickWordData("mao_05_Zi", "", "maoZiFinger", "0,0,2,2"); CEdata5.SetClickWordData("c05-05,c05-20", moveData, "maoZi");
        ChapterEventData CEdata6 = new ChapterEventData(); moveData = new ClickWordData("qi_05_Zi", "", "qiZiFinger", "0,0,2,2"); CEdata6.SetClickWordData("c05-06,c05-21", moveData, "qiZi");
        ChapterEventData CEdata7 = new ChapterEventData(); CEdata7.SetSinglePersonData("c05-07", "WuKongSpeak", "", "jiu MK");
        ChapterEventData CEdata8 = new ChapterEventData(); moveData = new ClickWordData("kou_05_Zi", "", "kouZiFinger", "0,0,2,2"); CEdata8.SetClickWordData("c05-08,c05-19", moveData, "kouZi");
        // This one event receives three comma-joined ids, c05-09, c05-10 and c05-11, in a single
        // string.
        ChapterEventData CEdata9 = new ChapterEventData(); CEdata9.SetSinglePersonData("c05-09,c05-10,c05-11", "wuKong2Speak", "", "xiangqilai MK");
        ChapterEventData CEdata10 = new ChapterEventData(); moveData = new ClickWordData("fei_05_Zi", "", "feiZiFinger", "0,0,2,2"); CEdata10.SetClickWordData("c05-12,c05-16", moveData, "feiZi");
        ChapterEventData CEdata11 = new ChapterEventData(); CEdata11.SetSinglePersonData("c05-13", "MouShenXianSpeak", "", "shuic1");
        ChapterEventData CEdata12 = new ChapterEventData(); CEdata12.SetSinglePersonData("c05-14", "yuDiSpeak", "", "YUDI QUANTU");

        // The list is created after all events are configured, and its order follows the Add
        // calls.
        EventDataList = new List<ChapterEventData>();
        EventDataList.Add(CEdata);
        EventDataList.Add(CEdata2);
        EventDataList.Add(CEdata3);
        EventDataList.Add(CEdata4);
        EventDataList.Add(CEdata5);
        EventDataList.Add(CEdata6);
        EventDataList.Add(CEdata7);
        EventDataList.Add(CEdata8);
        EventDataList.Add(CEdata9);
        EventDataList.Add(CEdata10);
        EventDataList.Add(CEdata11);
        EventDataList.Add(CEdata12);

    }

}
