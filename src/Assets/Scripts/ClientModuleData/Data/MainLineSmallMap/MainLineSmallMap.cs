/*
 * Keeps one lazily created shared instance that builds two separate sets of map items from the
 * same data list: the main-line chapter map and the PK map. Each set is stored both grouped by
 * roundId and as a flat list in input order. Main-line statuses come from RestChapterPermission,
 * then VipCheck, then CheckActiveNewChapter. PK statuses come from ResetPKItem, then checkStudus,
 * then CheckPKActiveNewChapter. Both paths index the flat lists by position, so list order must
 * match chapter order, and loadData must run before either path.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainLineSmallMap
{
    private static MainLineSmallMap instance;

    /// <summary>
    /// Keyed by roundId, each value listing that round's items in input order. These are the same
    /// objects as in listMainLineSmallMapItem, so a status set through one is seen through the
    /// other.
    /// </summary>
    private Dictionary<int, List<MainLineSmallMapItem>> dictMainLineSmallMapItem = new Dictionary<int, List<MainLineSmallMapItem>>();
    /// <summary>
    /// PK items are distinct objects built from the same data, so PK and main-line statuses never
    /// affect each other.
    /// </summary>
    private Dictionary<int, List<MainLineSmallMapItem>> dictMainLinePKMapItem = new Dictionary<int, List<MainLineSmallMapItem>>();

    private List<MainLineSmallMapItem> listMainLineSmallMapItem = new List<MainLineSmallMapItem>();     //按照顺序保存所有地图
    private List<MainLineSmallMapItem> listMainLinePKMapItem = new List<MainLineSmallMapItem>();     //按照顺序保存所有地图

    /// <summary>
    /// Keeps the raw rows so getPkInitData can rebuild the PK items later.
    /// </summary>
    private List<MainLineSmallMapItemData> listData = new List<MainLineSmallMapItemData>();

    /// <summary>
    /// Fills the fallback table from pay id to the number of chapters opened; for example, pay id 0
    /// opens 3 and pay id 13 opens 21. Pay ids 3 to 11 have no entry here.
    /// </summary>
    private MainLineSmallMap() { 
        mPayChapter = new Dictionary<int, int>();
        mPayChapter.Add(0,3);
         mPayChapter.Add(1,10);
         mPayChapter.Add(2,100);

     mPayChapter.Add(12,14);
        mPayChapter.Add(13,21);
        mPayChapter.Add(14,28);
        mPayChapter.Add(15,35);
         mPayChapter.Add(16,42);
        mPayChapter.Add(17,49);
        mPayChapter.Add(18,56);
        mPayChapter.Add(19,63);
         mPayChapter.Add(20,70);
        mPayChapter.Add(21,77);
        mPayChapter.Add(22,84);
        mPayChapter.Add(23,91);
         mPayChapter.Add(24,100);
    }
    /// <summary>
    /// Static, so every instance shares it. The constructor replaces it with a newly filled
    /// dictionary.
    /// </summary>
    private static Dictionary<int, int> mPayChapter = new Dictionary<int, int>();
    public static MainLineSmallMap Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MainLineSmallMap();
            }
            return instance;
        }
    }

    /// <summary>
    /// Clears both sets and rebuilds them. For example, rows in rounds 1, 1, 2 give {1:[a,b],
    /// 2:[c]} and the flat list [a,b,c]. A null list throws at AddRange.
    /// </summary>
    public void loadData(List<MainLineSmallMapItemData> p_list)
    {
        if (dictMainLineSmallMapItem == null)
        {
            dictMainLineSmallMapItem = new Dictionary<int, List<MainLineSmallMapItem>>();
        }
        dictMainLineSmallMapItem.Clear();
        
        dictMainLinePKMapItem.Clear();

        if (listMainLineSmallMapItem == null)
        {
            listMainLineSmallMapItem = new List<MainLineSmallMapItem>();
        }
        listMainLineSmallMapItem.Clear();
        listMainLinePKMapItem.Clear();
        listData.Clear();
        listData.AddRange(p_list);
        List<MainLineSmallMapItem> listMainLineSmallMapItemTemp = null;
        foreach (MainLineSmallMapItemData MainLineSmallMapItemData in p_list)
        {
            if (dictMainLineSmallMapItem.ContainsKey(MainLineSmallMapItemData.roundId))
            {
                if (dictMainLineSmallMapItem.TryGetValue(MainLineSmallMapItemData.roundId, out listMainLineSmallMapItemTemp))
                {
                    MainLineSmallMapItem item = new MainLineSmallMapItem(MainLineSmallMapItemData);
                    listMainLineSmallMapItemTemp.Add(item);
                    listMainLineSmallMapItem.Add(item);
                }
            }
            else
            {
                listMainLineSmallMapItemTemp = new List<MainLineSmallMapItem>();
                MainLineSmallMapItem itemTemp = new MainLineSmallMapItem(MainLineSmallMapItemData);
                listMainLineSmallMapItemTemp.Add(itemTemp);
                dictMainLineSmallMapItem.Add(MainLineSmallMapItemData.roundId, listMainLineSmallMapItemTemp);
                listMainLineSmallMapItem.Add(itemTemp);
            }

            listMainLineSmallMapItemTemp = null;
        }

        // Builds the PK set from the rows just stored, so both sets match the same data.
        getPkInitData();
    }

    /// <summary>
    /// Every call makes new PK items, which all start Locked, so any earlier PK statuses are
    /// discarded.
    /// </summary>
    public void getPkInitData()
    {
        dictMainLinePKMapItem.Clear();
        listMainLinePKMapItem.Clear();

        List<MainLineSmallMapItem> listMainLineSmallMapItemTemp = null;
        foreach (MainLineSmallMapItemData MainLineSmallMapItemData in listData)
        {
            if (dictMainLinePKMapItem.ContainsKey(MainLineSmallMapItemData.roundId))
            {
         
               if (dictMainLinePKMapItem.TryGetValue(MainLineSmallMapItemData.roundId, out listMainLineSmallMapItemTemp))
                {
                    MainLineSmallMapItem item = new MainLineSmallMapItem(MainLineSmallMapItemData);
                    listMainLineSmallMapItemTemp.Add(item);
                    listMainLinePKMapItem.Add(item);
                }
            }
            else
            {
                listMainLineSmallMapItemTemp = new List<MainLineSmallMapItem>();
                MainLineSmallMapItem itemTemp = new MainLineSmallMapItem(MainLineSmallMapItemData);
                listMainLineSmallMapItemTemp.Add(itemTemp);
                dictMainLinePKMapItem.Add(MainLineSmallMapItemData.roundId, listMainLineSmallMapItemTemp);
                listMainLinePKMapItem.Add(itemTemp);
            }

            listMainLineSmallMapItemTemp = null;
        }
    }


    /// <summary>
    /// In test-chapter mode, sets totals to 100 and marks PK as paid before computing. While the
    /// guide is needed, it checks as level 1 with no chapters completed.
    /// </summary>
    public void ResetPKItem()
    {
        if (ClientRoot.Get().IsTestChapter)
        {
            PlayerData.totalLevel = 100;
            PlayerData.latestCompleteChapter = 100;
            PlayerData.hadPayPK = true;

        }


        int total_level = PlayerData.totalLevel;
        int level = PlayerData.pkLevel;
        if (PlayerData.IsNeedGuide())
        {
            checkStudus(1, 0, PlayerData.totalLevel);
        }
        else {
            checkStudus(level, PlayerData.latestCompleteChapter, PlayerData.totalLevel);
        }
    }


    /// <summary>
    /// For players whose curPayID is not 2 and who have not paid for PK, level is first capped at
    /// PKPayChapterID. Example for a paid player with level 2, complete 3, total 10: items 0–1
    /// become Open and 2–8 become Close. The loops stop before total_level - 1, so index 9 is
    /// untouched. Because level &lt; complete, item 2 may then become Active. If none of the three
    /// branches matches, no status changes.
    /// </summary>
    public void checkStudus(int level, int complete_chapter, int total_level)
    {
        Debug.LogWarning("level : " + level + "   complete_chapter : " + complete_chapter + "     total_level : " + total_level);
        if (PlayerData.curPayID != 2 && !PlayerData.hadPayPK
            && level > ModuleVisibleStateData.Instance.PKPayChapterID)
        {
            level = ModuleVisibleStateData.Instance.PKPayChapterID;
        }
        Debug.LogWarning("level : " + level + "   complete_chapter : " + complete_chapter + "     total_level : " + total_level);

        if (level <= complete_chapter
            && level < total_level
            && complete_chapter <= total_level)  //当前解锁的比已完成的（引导贪玩游戏，已完成0章 解锁1章）
        {
            Debug.LogWarning("checkStudus()::level<=complete_chapter");
            for (int i = 0; i < level; i++)
            {

                listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Open;

            }

            // For an unpaid player below the pay chapter, items from level up to the pay chapter
            // become Close and the rest up to total_level - 2 become Locked. At the pay chapter
            // itself, nothing past level is changed.
            if (PlayerData.curPayID != 2 && !PlayerData.hadPayPK)
            {
                if (level < ModuleVisibleStateData.Instance.PKPayChapterID)
                {
                    for (int i = level; i < ModuleVisibleStateData.Instance.PKPayChapterID; i++)
                    {
                        listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Close;
                    }
                    for (int i = ModuleVisibleStateData.Instance.PKPayChapterID; i < total_level - 1; i++)
                    {
                        listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Locked;
                    }
                }
            }
            else
            {
                for (int i = level; i < total_level - 1; i++)
                {
                    listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Close;
                }
            }

            if (complete_chapter != 0 && !PlayerData.IsNeedGuide() && level < complete_chapter)
            {

                // Activation is allowed when curPayID is 2, when PK has been paid, or when level
                // is at least two below PKPayChapterID.
                if ((PlayerData.curPayID != 2
                     && ((level < ModuleVisibleStateData.Instance.PKPayChapterID - 1) && !PlayerData.hadPayPK
                     || PlayerData.hadPayPK)) || PlayerData.curPayID == 2)
                {
                    CheckPKActiveNewChapter(level);
                }
            }
        }
        else if (level > complete_chapter && complete_chapter <= total_level)
        {
            for (int i = 0; i < complete_chapter; i++)
            {
                listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Open;

            }
            if (PlayerData.curPayID != 2 && !PlayerData.hadPayPK)
            {
                if (level < ModuleVisibleStateData.Instance.PKPayChapterID)
                {
                    for (int i = 0; i < ModuleVisibleStateData.Instance.PKPayChapterID; i++)
                    {
                        listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Close;
                    }
                    for (int i = ModuleVisibleStateData.Instance.PKPayChapterID; i < total_level - 1; i++)
                    {
                        listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Locked;
                    }
                }
            }
            else
            {
                for (int i = complete_chapter; i < total_level - 1; i++)
                {
                    listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Close;
                }
            }

            // A guided player with no completed chapters gets item 0 as the Active candidate.
            if (complete_chapter == 0 && PlayerData.IsNeedGuide())
            {
                CheckPKActiveNewChapter(complete_chapter);
            }

        }
        else if (complete_chapter > total_level && level > total_level)
        {
            Debug.LogWarning("checkStudus()::complete_chapter>total_level && level>total_level");
            for (int i = 0; i < total_level; i++)
            {
                listMainLinePKMapItem[i].status = MainLineSmallMapItemStatus.Open;

            }
        }
    }

    /// <summary>
    /// Only an item currently Close can become Active. It needs test-chapter mode, a test user, or
    /// no PK played today. An index outside the list does nothing.
    /// </summary>
    private void CheckPKActiveNewChapter(int newId = -1)
    {
        Debug.LogWarning("CheckPKActiveNewChapter");
        if (newId < 0 || newId >= listMainLinePKMapItem.Count)
        {
            return;
        }

        if (ClientRoot.Get().IsTestChapter || !PlayerData.IsTodayPlayPK() || PlayerData.isTestUser)
        {
            Debug.LogWarning("PlayerData.IsTestChapter()::");
            Debug.LogWarning("newId : " + newId);
            if (listMainLinePKMapItem[newId].status == MainLineSmallMapItemStatus.Close)
            {
                Debug.LogWarning("PlayerData.IsTodayPlayPK()::");
                listMainLinePKMapItem[newId].status = MainLineSmallMapItemStatus.Active;
            }


        }
    }

    /// <summary>
    /// Works out endId, the number of chapters the player's pay id opens. The server's PayChapter
    /// is used first, then the local mPayChapter table. Example: pay id 0 missing from the server
    /// table gives 3. A WeChat follower gets 4, or 5 with inviteCodeID of 3 or more; this pay-0
    /// rule overrides either table.
    /// </summary>
    public void RestChapterPermission(string from = "")
    {
        if (ClientRoot.Get().IsTestChapter)
        {
            PlayerData.curPayID = 2;
            PlayerData.latestCompleteChapter = 100;
        }

        int newId = PlayerData.latestCompleteChapter;
        if (PlayerData.isTestUser || ClientRoot.Get().IsTestChapter)
        {
            PlayerData.curPayID = 2;
        }

        int endId = 3;
        if (ModuleVisibleStateData.Instance.PayChapter.ContainsKey(PlayerData.curPayID))
        {
            endId = ModuleVisibleStateData.Instance.PayChapter[PlayerData.curPayID];
        }
        else
        {
            // A pay id missing from both tables throws KeyNotFoundException.
            endId = mPayChapter[PlayerData.curPayID];
            string olds = "";
            olds = endId.ToString();
        }


        if (PlayerData.curPayID == 0)
        {
            if (PlayerData.IsFollowWeChat)
            {
                endId = 4;
                if (PlayerData.inviteCodeID >= 3)
                {
                    endId = 5;
                }
            }
        }

        VipCheck(0, endId, newId);
    }

    /// <param name="startId">开始索引</param>
    /// <param name="endId">结束索引</param>
    /// <param name="newId">最新已通关地图</param>
    public void VipCheck(int startId, int endId, int newId)
    {
        // Clamps the ids into 0..ThePayOpenChapter. If newId has reached endId, items endId onward
        // become Locked and startId..endId-1 become Open. Otherwise, for example with endId 5 and
        // newId 2: items 0–1 become Open, 2–4 become Close, and item 2 may become Active. Items
        // past endId keep their status in that case.
        int chapterCount = ClientGlobalData.ThePayOpenChapter;
        if (startId < 0)
        {
            startId = 0;
        }
        if (endId < 0)
        {
            endId = 0;
        }

        if (endId > chapterCount)
        {
            endId = chapterCount;
        }
        if (newId >= endId)
        {
            for (int i = endId; i < chapterCount; i++)
            {
                listMainLineSmallMapItem[i].status = MainLineSmallMapItemStatus.Locked;
            }

            for (int i = startId; i < endId; i++)
            {
                listMainLineSmallMapItem[i].status = MainLineSmallMapItemStatus.Open;
            }
        }
        else
        {
            for (int i = startId; i < newId; i++)
            {
                listMainLineSmallMapItem[i].status = MainLineSmallMapItemStatus.Open;
            }

            for (int i = newId; i < endId; i++)
            {
                listMainLineSmallMapItem[i].status = MainLineSmallMapItemStatus.Close;
            }

            CheckActiveNewChapter(newId);
        }
    }

    /// <summary>
    /// -1 falls back to latestCompleteChapter. The chapter becomes Active only if it is Close and
    /// the user is a test user, has not played today, or has read fewer chapters today than the
    /// daily limit. curActiveChapterIndex stores the 1-based number, newId + 1.
    /// </summary>
    private void CheckActiveNewChapter(int newId = -1)
    {
        if (newId == -1)
        {
            newId = PlayerData.latestCompleteChapter;
        }

        if (newId < 0 || newId >= listMainLineSmallMapItem.Count)
        {
            return;
        }

        int num = LocalDataMgr.Instance.GetTodayReadChapterTimes();
        int time = LocalDataMgr.Instance.ReadChapterCountEveryDay;
        Debug.Log(num + " " + time);

        if (PlayerData.isTestUser || !PlayerData.IsTodayPlay() || num < time)
        {
            if (listMainLineSmallMapItem[newId].status == MainLineSmallMapItemStatus.Close)
            {
                PlayerData.curActiveChapterIndex = newId + 1;
                listMainLineSmallMapItem[newId].status = MainLineSmallMapItemStatus.Active;
            }


        }
    }

    /// <summary>
    /// Sets statuses in list order. It stops after the first item whose chapterId exceeds
    /// ThePayOpenChapter - 1, and that item is set too.
    /// </summary>
    public void InitMainLineSmallMapItemStatus(MainLineSmallMapItemStatus status)
    {
        foreach (var item in listMainLineSmallMapItem)
        {
            item.status = status;
            if (item.chapterId > ClientGlobalData.ThePayOpenChapter - 1)
            {
                break;
            }
        }
    }

    /// <summary>
    /// The break only leaves the current round, so if a chapter id appears in several rounds, the
    /// last round visited wins. A chapter that is not found gives 1.
    /// </summary>
    public int GetRoundIdByChapterId(int chapter_id)
    {
        int curRoundId = 1;

        foreach (var item in dictMainLineSmallMapItem.Values)
        {
            foreach (MainLineSmallMapItem subItem in item)
            {
                if (chapter_id == subItem.chapterId)
                {
                    curRoundId = subItem.roundId;
                    break;
                }
            }
        }
        return curRoundId;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, so changes to its items reach the shared
    /// statuses. A missing round gives null.
    /// </summary>
    public List<MainLineSmallMapItem> GetMainLineSmallInfo(int round_id)
    {
        List<MainLineSmallMapItem> item = new List<MainLineSmallMapItem>();
        if (dictMainLineSmallMapItem.ContainsKey(round_id))
        {
            if (dictMainLineSmallMapItem.TryGetValue(round_id, out item))
            {
                return item;
            }
            else
            {
                Debug.Log(round_id + "没有找到对应的ID 1");
            }
        }
        else
        {
            Debug.Log(round_id + "没有找到对应的ID");
        }

        return null;
    }

    /// <summary>
    /// Same lookup as GetMainLineSmallInfo but over the PK set, returning the stored PK list or
    /// null.
    /// </summary>
    public List<MainLineSmallMapItem> GetPKLevelInfo(int round_id)
    {
        List<MainLineSmallMapItem> item = new List<MainLineSmallMapItem>();
        if (dictMainLinePKMapItem.ContainsKey(round_id))
        {
            if (dictMainLinePKMapItem.TryGetValue(round_id, out item))
            {
                return item;
            }
            else
            {
                Debug.Log(round_id + "没有找到对应的ID 1");
            }
        }
        else
        {
            Debug.Log(round_id + "没有找到对应的ID");
        }

        return null;
    }

    /// <summary>
    /// Sets the status on the first matching item of every round; the items are shared with the
    /// flat main-line list.
    /// </summary>
    public void SetSmallMapItemActive(int chapter_id, MainLineSmallMapItemStatus status)
    {

        foreach (var item in dictMainLineSmallMapItem.Values)
        {
            foreach (MainLineSmallMapItem subItem in item)
            {
                if (chapter_id == subItem.chapterId)
                {
                    subItem.status = status;
                    break;
                }
            }
        }
    }
}
