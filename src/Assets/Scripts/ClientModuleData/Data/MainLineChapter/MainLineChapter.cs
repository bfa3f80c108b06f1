/*
 * Keeps one lazily created shared instance holding chapter data keyed by chapterIndex, and tracks
 * how far the player has got through each chapter's scene list. Progress is an index stored in
 * PlayerPrefs under uid + "_MainLineChapter" + chapter index, so it is separate per player and per
 * chapter. GetMainLineFirstSceneName resumes at the saved index. GetMainLineNextSceneName advances
 * and saves the index, and after the last scene returns "Credit" and resets the index to 0. The
 * remaining getters copy card ids or story ids, or return the oracle id or title, for one chapter.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainLineChapter
{
    private static MainLineChapter instance;

    /// <summary>
    /// Created inline so the getters work even before loadData. Keys are chapterIndex values.
    /// </summary>
    private Dictionary<int, MainLineChapterItem> dictMainLineItem = new Dictionary<int, MainLineChapterItem>();

    private MainLineChapter()
    {
    }

    public static MainLineChapter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MainLineChapter();
            }
            return instance;
        }
    }

    /// <summary>
    /// Number of chapters loaded, or 0 if none.
    /// </summary>
    public int GetMainLineChapterNum()
    {
        if (dictMainLineItem != null)
        {
            return dictMainLineItem.Count;
        }
        return 0;
    }

    /// <summary>
    /// Clears the old chapters first. A null list leaves the table empty. A repeated chapterIndex
    /// makes Dictionary.Add throw ArgumentException, leaving only the chapters added before it.
    /// </summary>
    public void loadData(List<MainLineChapterData> p_list)
    {
        if (dictMainLineItem == null)
        {
            dictMainLineItem = new Dictionary<int, MainLineChapterItem>();
        }

        dictMainLineItem.Clear();

        if (p_list != null)
        {
            foreach (MainLineChapterData MainLineChapterData in p_list)
            {
                MainLineChapterItem itemTemp = new MainLineChapterItem(MainLineChapterData);

                // On the TV platform, chapter 1's scenes from data are replaced by this fixed list
                // of 11 scene names, and progress indexes into that list instead.
                if (ClientRoot.Get().gamePlatformType == GamePlatformType.TV_Set_Platform
                    && MainLineChapterData.chapterIndex == 1)
                {
                    string str = "Chapter1_1_1,Chapter1_1_2,Chapter1_1_3,Chapter1_1_4,Chapter1_game_1_TV,Chapter1_1_5,Chapter1_1_6,Chapter1_game_2_TV,Chapter1_1_7,CombineWordsGame,TestingParentGame";
                    
                    string[] TVScenes = str.Split(',');

                    itemTemp.scenes = TVScenes;
                }

                dictMainLineItem.Add(MainLineChapterData.chapterIndex, itemTemp);

            }
        }

    }

    /// <summary>
    /// Returns the saved scene index, or 0 when nothing has been saved for this chapter.
    /// </summary>
    public int GetMainLineProgressByChapterId(int chapter_index)
    {
        return PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, 0);
    }

    /// <summary>
    /// Setting the index to 0 makes the next GetMainLineFirstSceneName start at scenes[0].
    /// </summary>
    public void ResetMainLineProgressByChapterId(int chapter_index)
    {
        PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, 0);
    }

    /// <summary>
    /// 获取每个章节的第一个场景的名字
    /// </summary>
    /// <param name="chapter_index">章节Id</param>
    /// <returns></returns>
    public string GetMainLineFirstSceneName(int chapter_index)
    {
        string str = string.Empty;
        // The saved index must lie inside the chapter's scenes array, because it is used directly
        // as the array index.
        int curProgress = PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, 0);

        if (dictMainLineItem.ContainsKey(chapter_index))
        {
            MainLineChapterItem item = null;
            dictMainLineItem.TryGetValue(chapter_index, out item);
            str = item.scenes[curProgress];

            //进入场景保存进度
            PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, curProgress);
        }
        else
        {
            Debug.LogError("MainLineChapterScenes.GetMainLineFirstSceneName 数据有误 chapter_index:" + chapter_index);
        }

        return str;
    }

    /// <summary>
    /// Example with 5 scenes: saved 2 returns scenes[3] and saves 3. Saved 4 gives 5, which is not
    /// below 5, so it returns "Credit" and saves 0. An unknown chapter returns an empty string.
    /// </summary>
    public string GetMainLineNextSceneName(int chapter_index)
    {
        Debug.Log("chapter_index = " + chapter_index);

        string str = string.Empty;

        if (dictMainLineItem.ContainsKey(chapter_index))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_index, out item))
            {
                int curProgress = PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, 0);
                curProgress = curProgress + 1;
                if (curProgress < item.scenes.Length)
                {
                    str = item.scenes[curProgress];

                    //进入场景保存进度
                    PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, curProgress);
                }
                else
                {
                    str = "Credit";
                    PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapter" + chapter_index, 0);
                }
            }
        }
        else
        {
            Debug.LogError("MainLineChapterScenes.GetMainLineNextSceneName 数据有误 chapter_index:" + chapter_index);
        }

        return str;
    }

    /// <summary>
    /// 获取字卡Id
    /// </summary>
    /// <param name="chapter_index">章节Id</param>
    /// <returns></returns>
    public List<string> GetZiCardIdsByChapterId(int chapter_index)
    {
        // Returns a new list copied from the stored array, so callers can change it without
        // touching chapter data. An unknown chapter gives an empty list.
        List<string> list = new List<string>();
        if (dictMainLineItem.ContainsKey(chapter_index))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_index, out item))
            {
                foreach (string str in item.zicardIds)
                {
                    list.Add(str);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// 获取角色卡Id
    /// </summary>
    /// <param name="chapter_index">章节ID</param>
    /// <returns></returns>
    public List<string> GetRoleCardIdsByChapterId(int chapter_index)
    {
        List<string> list = new List<string>();
        if (dictMainLineItem.ContainsKey(chapter_index))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_index, out item))
            {
                foreach (string str in item.roleCardIds)
                {
                    list.Add(str);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// 获取当前章节的故事Id
    /// </summary>
    /// <param name="chapter_id">章节ID</param>
    /// <returns></returns>
    public List<string> GetStoryIdsByChapterId(int chapter_id)
    {
        List<string> list = new List<string>();
        if (dictMainLineItem.ContainsKey(chapter_id))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_id, out item))
            {
                for (int i = 0; i < item.storyIds.Length; i++)
                {
                    list.Add(item.storyIds[i]);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// 获取每个章节最后的占卜游戏ID
    /// </summary>
    /// <param name="chapter_id"></param>
    /// <returns></returns>
    public string GetOracleIdByChapterId(int chapter_id)
    {
        // Returns empty for an unknown chapter. It returns null when the chapter had no OracleId,
        // because MainLineChapterItem leaves oracleId unset in that case.
        string str = string.Empty;  

        Debug.Log("chapter_id=" + chapter_id);

        if (dictMainLineItem.ContainsKey(chapter_id))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_id, out item))
            {
                str = item.oracleId;
            }

        }
        return str;
    }

    /// <summary>
    /// Null for an unknown chapter, or when the chapter's title fields were too incomplete for
    /// MainLineChapterItem to build a ChapterTitle.
    /// </summary>
    public MainLineChapterItem.ChapterTitle GetChapterTitleById(int chapter_id)
    {
        MainLineChapterItem.ChapterTitle str = null;
        if (dictMainLineItem.ContainsKey(chapter_id))
        {
            MainLineChapterItem item = null;
            if (dictMainLineItem.TryGetValue(chapter_id, out item))
            {
                str = item.chapterTitle;
            }

        }
        return str;
    }

}
