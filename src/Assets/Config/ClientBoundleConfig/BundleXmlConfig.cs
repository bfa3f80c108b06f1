/*
 * Reads Assets/Config/AssetBundleConfig.xml into BoundleChaterData and BoundleStoryData objects,
 * and can write the held data back out as XML. The constructor does all the reading: root
 * attributes first, then MainLine/Chapter and Storys/Story elements. Each of those becomes a
 * record through getList, which converts its Platform children in document order. SetChaterSrcData
 * edits one chapter in memory, and CreateXML serializes the whole object under
 * Application.dataPath, overwriting any existing file.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;

public class BundleXmlConfig
{
    public string isForceUpdate { set; get; }
    public string VersionNo { set; get; }
    public string ApplicationURL { set; get; }
    public string isCleanCache { set; get; }
    public string TheTryOpenChapter { set; get; }
    public string ThePayOpenChapter { set; get; }
    public string GetServerTime { set; get; }
    public List<BoundleChaterData> MainLineList;
    public List<BoundleStoryData> StoryList;


    /// <summary>
    /// Loading happens immediately, so constructing this object throws if the file is missing or
    /// malformed. The path is relative, resolved against the process working directory. Missing
    /// attributes come back from GetAttribute as empty strings, while a missing AssetBundle,
    /// MainLine or Storys element leaves a null node and the next call on it throws.
    /// </summary>
    public BundleXmlConfig()
    {
        MainLineList = new List<BoundleChaterData>();
        StoryList = new List<BoundleStoryData>();
        XmlDocument doc = new XmlDocument();
        // With no resolver, the loader does not fetch external DTDs or entities referenced by the
        // file.
        doc.XmlResolver = null;
        doc.Load("Assets/Config/AssetBundleConfig.xml");
        XmlNode rootNode = doc.SelectSingleNode("AssetBundle");
        XmlElement rootElement = (XmlElement)rootNode;
        this.isForceUpdate = rootElement.GetAttribute("isForceUpdate");
        this.VersionNo = rootElement.GetAttribute("VersionNo");
        this.ApplicationURL = rootElement.GetAttribute("ApplicationURL");
        this.isCleanCache = rootElement.GetAttribute("isCleanCache");
        this.TheTryOpenChapter = rootElement.GetAttribute("TheTryOpenChapter");
        this.ThePayOpenChapter = rootElement.GetAttribute("ThePayOpenChapter");
        this.GetServerTime = rootElement.GetAttribute("GetServerTime");

        XmlNode mainLineNode = rootNode.SelectSingleNode("MainLine");
        XmlNodeList chapterList = mainLineNode.SelectNodes("Chapter");
        MainLineList = getChapterList(chapterList);

        XmlNode StoryNode = rootNode.SelectSingleNode("Storys");
        XmlNodeList StoryListNode = StoryNode.SelectNodes("Story");
        StoryList = getStoryList(StoryListNode);
    }


    /// <summary>
    /// Produces one record per Platform element, keeping document order and all five attributes as
    /// raw strings; an empty node list gives an empty list.
    /// </summary>
    public List<BoundlePlatformData> getList(XmlNodeList current_platformlist)
    {
        List<BoundlePlatformData> Platfrom_List = new List<BoundlePlatformData>();

        foreach (XmlElement current_platform in current_platformlist)
        {
            string target = current_platform.GetAttribute("target");
            string audioVersion = current_platform.GetAttribute("audioVersion");
            string audioCrc = current_platform.GetAttribute("audioCrc");
            string sceneVersion = current_platform.GetAttribute("sceneVersion");
            string sceneCrc = current_platform.GetAttribute("sceneCrc");
            BoundlePlatformData data = new BoundlePlatformData(target, audioVersion, audioCrc, sceneVersion, sceneCrc);
            Platfrom_List.Add(data);
        }
        return Platfrom_List;
    }

    /// <summary>
    /// Each Chapter must have at least four Platform children, or the indexing below throws
    /// ArgumentOutOfRangeException; any beyond the fourth are ignored. Indices 0 to 3 become win,
    /// OS, IOS and Android in that order.
    /// </summary>
    public List<BoundleChaterData> getChapterList(XmlNodeList chapter_list)
    {
        List<BoundleChaterData> current_chapterlist = new List<BoundleChaterData>();

        foreach (XmlElement current_chapter in chapter_list)
        {
            string chapterIndex = current_chapter.GetAttribute("chapterIndex");
            string isload = current_chapter.GetAttribute("isLoad");
            BoundleChaterData LineData = new BoundleChaterData(chapterIndex, isload);
            XmlNodeList current_platformlist = current_chapter.SelectNodes("Platform");
            List<BoundlePlatformData> Platfrom_List = getList(current_platformlist);
            LineData.setPlatform(
                Platfrom_List[0],
                Platfrom_List[1],
                Platfrom_List[2],
                Platfrom_List[3]
            );
            current_chapterlist.Add(LineData);
        }

        return current_chapterlist;
    }

    /// <summary>
    /// Same shape as getChapterList, but reads id and name from each Story element; the same
    /// four-Platform requirement applies.
    /// </summary>
    public List<BoundleStoryData> getStoryList(XmlNodeList story_list)
    {
        List<BoundleStoryData> current_storyList = new List<BoundleStoryData>();

        foreach (XmlElement current_chapter in story_list)
        {
            string id = current_chapter.GetAttribute("id");
            string name = current_chapter.GetAttribute("name");
            BoundleStoryData LineData = new BoundleStoryData(id, name);
            XmlNodeList current_platformlist = current_chapter.SelectNodes("Platform");
            List<BoundlePlatformData> Platfrom_List = getList(current_platformlist);
            LineData.SetPlatform(
                Platfrom_List[0],
                Platfrom_List[1],
                Platfrom_List[2],
                Platfrom_List[3]
            );
            current_storyList.Add(LineData);
        }

        return current_storyList;
    }

    //线路数据修改 填补缺失数据
    public void SetChaterSrcData(BoundlePlatformType win_Platfrom, string chapter_id, string sence_Src, string asset_Src)
    {
        // Matches chapterIndex as a string, so "1" and "01" differ. Only the first matching
        // chapter is changed, and an unknown id does nothing. The list holds references, so the
        // change shows in MainLineList and in a later CreateXML.
        for (int i = 0; i < MainLineList.Count; i++)
        {
            BoundleChaterData temp = MainLineList[i];
            if (temp.chapterIndex == chapter_id)
            {
                temp.SetChapterSrc(win_Platfrom, sence_Src, asset_Src);
                break;
            }
        }
    }

    /// <summary>
    /// FileMode.Create creates the file or truncates an existing one. Any exception, such as a
    /// missing Config folder, is only logged, so the caller gets no failure signal.
    /// </summary>
    static public void CreateXML(BundleXmlConfig data)
    {
        //使用文件流操作不存在就创建存在就覆盖
        string fileName = Application.dataPath;
        fileName += "/Config/AssetBundleConfigAndroid.xml";
        Debug.Log("fileName = " + fileName);
        try
        {
            System.IO.FileStream fileStream = new System.IO.FileStream(fileName,
            System.IO.FileMode.Create);
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(fileStream,
            System.Text.UTF8Encoding.UTF8);
            writer.Formatting = System.Xml.Formatting.Indented;
            writer.WriteStartDocument();

            // All root attributes must be written before the first child element starts, since the
            // writer closes the start tag once content begins.
            writer.WriteStartElement("AssetBundle");


            writer.WriteAttributeString("isForceUpdate", data.isForceUpdate);
            writer.WriteAttributeString("VersionNo", data.VersionNo);
            writer.WriteAttributeString("ApplicationURL", data.ApplicationURL);
            writer.WriteAttributeString("isCleanCache", data.isCleanCache);


            writer.WriteAttributeString("TheTryOpenChapter", data.TheTryOpenChapter);
            writer.WriteAttributeString("ThePayOpenChapter", data.ThePayOpenChapter);
            writer.WriteAttributeString("GetServerTime", data.GetServerTime);


            // Main and SeconedLine are written as empty elements; ParseAssetBundleConfig skips the
            // Main tag.
            writer.WriteStartElement("Main");
            writer.WriteEndElement();

            SetMainLine(writer, data);

            writer.WriteStartElement("SeconedLine");
            writer.WriteEndElement();
            SetStroy(writer, data);
            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Close();
            fileStream.Close();
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    /// <summary>
    /// Emits one self-closing Platform element whose attribute names match those getList reads.
    /// </summary>
    public static void SetPlatformElement(XmlTextWriter writer, BoundlePlatformData data)
    {
        data.ToString();

        writer.WriteStartElement("Platform");
        writer.WriteAttributeString("target", data.target);
        writer.WriteAttributeString("audioVersion", data.audioVersion);
        writer.WriteAttributeString("audioCrc", data.audioCrc);
        writer.WriteAttributeString("sceneVersion", data.sceneVersion);
        writer.WriteAttributeString("sceneCrc", data.sceneCrc);
        writer.WriteEndElement();
    }

    /// <summary>
    /// Writes chapters in list order, each with exactly four Platform elements in win, OS, IOS,
    /// Android order, matching the index order getChapterList expects when reading.
    /// </summary>
    static void SetMainLine(XmlTextWriter writer, BundleXmlConfig data)
    {
        writer.WriteStartElement("MainLine");
        for (int i = 0; i < data.MainLineList.Count; i++)
        {
            BoundleChaterData order = data.MainLineList[i];
            writer.WriteStartElement("Chapter");
            writer.WriteAttributeString("chapterIndex", order.chapterIndex);
            writer.WriteAttributeString("isLoad", order.isLoad);
            SetPlatformElement(writer, order.winPlatfrom);
            SetPlatformElement(writer, order.OSPlatfrom);
            SetPlatformElement(writer, order.IOSPlatfrom);
            SetPlatformElement(writer, order.AndriodPlatfrom);
            writer.WriteEndElement();

        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Mirrors SetMainLine for stories inside a Storys element, again with four platforms per
    /// Story.
    /// </summary>
    static void SetStroy(XmlTextWriter writer, BundleXmlConfig data)
    {
        writer.WriteStartElement("Storys");
        for (int i = 0; i < data.StoryList.Count; i++)
        {

            BoundleStoryData order = data.StoryList[i];
            writer.WriteStartElement("Story");
            writer.WriteAttributeString("id", order.id);
            writer.WriteAttributeString("name", order.name);
            SetPlatformElement(writer, order.WinPlatform);
            SetPlatformElement(writer, order.OSPlatform);
            SetPlatformElement(writer, order.IOSPlatform);
            SetPlatformElement(writer, order.AndriodPlatfrom);
            writer.WriteEndElement();

        }
        writer.WriteEndElement();
    }


}
