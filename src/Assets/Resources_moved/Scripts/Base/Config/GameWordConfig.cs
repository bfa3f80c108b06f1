/*
 * Chapter-indexed store for word-learning entries. The singleton's loadData clears and rebuilds a
 * map from ChapterID to a list of GameWordConfigItem, keeping input order within each chapter.
 * GetGameWordItems then serves one chapter's list. GameWordConfigData is the XML-attribute-mapped
 * struct, and each item is a class copy of one such struct.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

public class GameWordConfig
{
    private static GameWordConfig instance;
    private Dictionary<int, List<GameWordConfigItem>> wordItemDic
        = new Dictionary<int, List<GameWordConfigItem>>();

    private GameWordConfig()
    {

    }

    public static GameWordConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameWordConfig();
            }
            return instance;
        }

    }

    /// <summary>
    /// p_list must not be null: the foreach would throw after the dictionary has already been
    /// cleared, leaving it empty.
    /// </summary>
    public void loadData(List<GameWordConfigData> p_list)
    {
        wordItemDic.Clear();
        foreach (GameWordConfigData data in p_list)
        {
            GameWordConfigItem item = new GameWordConfigItem(data);
            List<GameWordConfigItem> list;
            // Groups by chapter. For example, input ChapterIDs 3, 5, 3 give key 3 → [first, third]
            // and key 5 → [second].
            if (wordItemDic.TryGetValue(data.ChapterID, out list))
            {
                list.Add(item);
            }
            else
            {
                list = new List<GameWordConfigItem>();
                list.Add(item);
                wordItemDic.Add(data.ChapterID, list);
            }
        }
    }
    /// <summary>
    /// 根据章节编号读取章节内容
    /// </summary>
    /// <param name="chapter_index"></param>
    /// <returns></returns>
    public List<GameWordConfigItem> GetGameWordItems(int chapter_index)
    {
        // An unknown chapter gets a new empty list. A known chapter gets the stored list itself,
        // so a caller that modifies it changes the cached data.
        List<GameWordConfigItem> tmpList = new List<GameWordConfigItem>();
        if (wordItemDic.ContainsKey(chapter_index))
        {
            wordItemDic.TryGetValue(chapter_index, out tmpList);
        }
        return tmpList;
    }
}

/// <summary>
/// Per-entry copy of GameWordConfigData built by GameWordConfig.loadData; all eight fields are
/// copied.
/// </summary>
public class GameWordConfigItem
{
    public int ID;
    public int ChapterID;
    public string ziCardId;
    public int wordId;
    public string wordsprite;
    public string pingYingSprite;
    public string musicID;

    public int duoYingID;

    public GameWordConfigItem(GameWordConfigData data)
    {
        ID = data.ID;
        ChapterID = data.ChapterID;
        ziCardId = data.ziCardId;
        wordId = data.wordId;
        wordsprite = data.wordsprite;
        pingYingSprite = data.pingYingSprite;
        musicID = data.musicID;

        duoYingID = data.duoYingID;
    }

    public string ToString()
    {
        // Space-joined fields in declaration order, except ziCardId, which is not included.
        return ID + " " + ChapterID + " " + wordId + " " + wordsprite
        + " " + pingYingSprite + " " + musicID + " " + duoYingID;
    }
}
//游戏中识字配置文件
[System.Serializable]
public struct GameWordConfigData
{
    /// <summary>
    /// 编号
    /// </summary>
    [XmlAttribute("ID")]
    public int ID;
    /// <summary>
    /// 章节编号
    /// </summary>
    [XmlAttribute("ChapterID")]
    public int ChapterID;
    /// <summary>
    /// 字卡ID
    /// </summary>
    [XmlAttribute("ZiCardID")]
    public string ziCardId;
    /// <summary>
    /// 识字ID
    /// </summary>
    [XmlAttribute("WordID")]
    public int wordId;
    /// <summary>
    /// 图片
    /// </summary>
    [XmlAttribute("WordSprite")]
    public string wordsprite;
    /// <summary>
    /// 拼音图片
    /// </summary>
    [XmlAttribute("PingYingSprite")]
    public string pingYingSprite;
    /// <summary>
    /// 配音ID
    /// </summary>
    [XmlAttribute("MusicID")]
    public string musicID;
    /// <summary>
    /// 多音字
    /// </summary>
    [XmlAttribute("DuoYingID")]
    public int duoYingID;

    public string ToString()
    {
        // Same format as GameWordConfigItem.ToString, also without ziCardId.
        return ID + " " + ChapterID + " " + wordId + " " + wordsprite
        + " " + pingYingSprite + " " + musicID + " " + duoYingID;
    }
}
