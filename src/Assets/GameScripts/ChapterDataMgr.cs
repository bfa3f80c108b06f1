/*
 * Holds the event data of chapters 1 to 100 in one shared table and hands out per-call copies.
 * get() creates the single instance on first use and fills the static dic at that moment, so the
 * table is built once and only through get(). GetDataById looks a chapter up by number. It returns
 * a new list built from Clone of each stored entry, so callers can add or remove items without
 * changing the cached list. An unknown number is logged and answered with an empty list rather
 * than null.
 */
using UnityEngine;
using System.Collections.Generic;



//读取关卡数据
public class ChapterDataMgr {
    /// <summary>
    /// The lazily created single instance; it stays null until the first get() call.
    /// </summary>
    static ChapterDataMgr mChapterDataMgr;

    /// <summary>
    /// Static and public; it stays null until get() has run once, so GetDataById relies on get()
    /// having been called first.
    /// </summary>
    public static Dictionary<int, List<ChapterEventData>> dic = null;

    public static ChapterDataMgr get() {
        // Creation and loading happen together only on this first call; later calls return the
        // cached instance without reloading.
        if (mChapterDataMgr == null) {
            mChapterDataMgr = new ChapterDataMgr();

            mChapterDataMgr.LoadData();
        }
        return mChapterDataMgr;
    }

    //读取本地资料数据
    private void LoadData() {
        // Each chapter number appears once, as Dictionary.Add throws on a repeated key. Adding a
        // chapter means adding one more key and data class here.
        dic = new Dictionary<int, List<ChapterEventData>>();

        // Each ChapterN_Data.GetData() is called exactly once, and its list is kept for the whole
        // run.
        dic.Add(1, Chapter1_Data.GetData());
        dic.Add(2, Chapter2_Data.GetData());
        dic.Add(3, Chapter3_Data.GetData());
        dic.Add(4, Chapter4_Data.GetData());
        dic.Add(5, Chapter5_Data.GetData());
        dic.Add(6, Chapter6_Data.GetData());
        dic.Add(7, Chapter7_Data.GetData());
        dic.Add(8, Chapter8_Data.GetData());
        dic.Add(9, Chapter9_Data.GetData());

        dic.Add(10, Chapter10_Data.GetData());
        dic.Add(11, Chapter11_Data.GetData());
        dic.Add(12, Chapter12_Data.GetData());
        dic.Add(13, Chapter13_Data.GetData());
        dic.Add(14, Chapter14_Data.GetData());
        dic.Add(15, Chapter15_Data.GetData());
        dic.Add(16, Chapter16_Data.GetData());
        dic.Add(17, Chapter17_Data.GetData());
        dic.Add(18, Chapter18_Data.GetData());
        dic.Add(19, Chapter19_Data.GetData());

        dic.Add(20, Chapter20_Data.GetData());
        dic.Add(21, Chapter21_Data.GetData());
        dic.Add(22, Chapter22_Data.GetData());
        dic.Add(23, Chapter23_Data.GetData());
        dic.Add(24, Chapter24_Data.GetData());
        dic.Add(25, Chapter25_Data.GetData());
        dic.Add(26, Chapter26_Data.GetData());
        dic.Add(27, Chapter27_Data.GetData());
        dic.Add(28, Chapter28_Data.GetData());
        dic.Add(29, Chapter29_Data.GetData());

        dic.Add(30, Chapter30_Data.GetData());
        dic.Add(31, Chapter31_Data.GetData());
        dic.Add(32, Chapter32_Data.GetData());
        dic.Add(33, Chapter33_Data.GetData());
        dic.Add(34, Chapter34_Data.GetData());
        dic.Add(35, Chapter35_Data.GetData());
        dic.Add(36, Chapter36_Data.GetData());
        dic.Add(37, Chapter37_Data.GetData());
        dic.Add(38, Chapter38_Data.GetData());
        dic.Add(39, Chapter39_Data.GetData());

        dic.Add(40, Chapter40_Data.GetData());
        dic.Add(41, Chapter41_Data.GetData());
        dic.Add(42, Chapter42_Data.GetData());
        dic.Add(43, Chapter43_Data.GetData());
        dic.Add(44, Chapter44_Data.GetData());
        dic.Add(45, Chapter45_Data.GetData());
        dic.Add(46, Chapter46_Data.GetData());
        dic.Add(47, Chapter47_Data.GetData());
        dic.Add(48, Chapter48_Data.GetData());
        dic.Add(49, Chapter49_Data.GetData());

        dic.Add(50, Chapter50_Data.GetData());
        dic.Add(51, Chapter51_Data.GetData());
        dic.Add(52, Chapter52_Data.GetData());
        dic.Add(53, Chapter53_Data.GetData());
        dic.Add(54, Chapter54_Data.GetData());
        dic.Add(55, Chapter55_Data.GetData());
        dic.Add(56, Chapter56_Data.GetData());
        dic.Add(57, Chapter57_Data.GetData());
        dic.Add(58, Chapter58_Data.GetData());
        dic.Add(59, Chapter59_Data.GetData());

        dic.Add(60, Chapter60_Data.GetData());
        dic.Add(61, Chapter61_Data.GetData());
        dic.Add(62, Chapter62_Data.GetData());
        dic.Add(63, Chapter63_Data.GetData());
        dic.Add(64, Chapter64_Data.GetData());
        dic.Add(65, Chapter65_Data.GetData());
        dic.Add(66, Chapter66_Data.GetData());
        dic.Add(67, Chapter67_Data.GetData());
        dic.Add(68, Chapter68_Data.GetData());
        dic.Add(69, Chapter69_Data.GetData());

        dic.Add(70, Chapter70_Data.GetData());
        dic.Add(71, Chapter71_Data.GetData());
        dic.Add(72, Chapter72_Data.GetData());
        dic.Add(73, Chapter73_Data.GetData());
        dic.Add(74, Chapter74_Data.GetData());
        dic.Add(75, Chapter75_Data.GetData());
        dic.Add(76, Chapter76_Data.GetData());
        dic.Add(77, Chapter77_Data.GetData());
        dic.Add(78, Chapter78_Data.GetData());
        dic.Add(79, Chapter79_Data.GetData());

        dic.Add(80, Chapter80_Data.GetData());
        dic.Add(81, Chapter81_Data.GetData());
        dic.Add(82, Chapter82_Data.GetData());
        dic.Add(83, Chapter83_Data.GetData());
        dic.Add(84, Chapter84_Data.GetData());
        dic.Add(85, Chapter85_Data.GetData());
        dic.Add(86, Chapter86_Data.GetData());
        dic.Add(87, Chapter87_Data.GetData());
        dic.Add(88, Chapter88_Data.GetData());
        dic.Add(89, Chapter89_Data.GetData());

        dic.Add(90, Chapter90_Data.GetData());
        dic.Add(91, Chapter91_Data.GetData());
        dic.Add(92, Chapter92_Data.GetData());
        dic.Add(93, Chapter93_Data.GetData());
        dic.Add(94, Chapter94_Data.GetData());
        dic.Add(95, Chapter95_Data.GetData());
        dic.Add(96, Chapter96_Data.GetData());
        dic.Add(97, Chapter97_Data.GetData());
        dic.Add(98, Chapter98_Data.GetData());
        dic.Add(99, Chapter99_Data.GetData());

        // Keys therefore run continuously from 1 to 100; any other id takes the failure path in
        // GetDataById.
        dic.Add(100, Chapter100_Data.GetData());
    }

    //根据ID获取数据
    public List<ChapterEventData> GetDataById(int id) {
        // A miss, for example id 0 or 101, logs a message and returns a fresh empty list, so
        // callers may iterate the result without a null check.
        List<ChapterEventData> listData = null;
        if (!dic.TryGetValue(id, out listData)) {
            Debug.Log("ID" +id + "尝试获取数据失败，请检查数据格式！");
            return new List<ChapterEventData>();
        }
        // The returned list is always new, and each element is the result of Clone on the stored
        // entry, in the stored order.
        List<ChapterEventData> list = new List<ChapterEventData>();
        for (int i = 0; i < listData.Count; i++) {
            ChapterEventData data = listData[i].Clone();
            list.Add(data);
        }
        return list;
    }
}
