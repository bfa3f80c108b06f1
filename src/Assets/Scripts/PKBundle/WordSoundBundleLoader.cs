/*
 * Handles the word-sound bundle configuration, a MainLine element holding words elements with
 * name, crc and version attributes. There are two separate read paths. ParseDataFromXML reads the
 * file from GetPath into mList, which ReplaceData edits and WriteDataToXML can save back.
 * ParseDataFromXml reads an XML string into dic, which GetData serves. ReplaceData needs mList to
 * have been loaded first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using UnityEngine;
/// <summary>
/// 初始化字音包加载器
/// </summary>
public class WordSoundBundleLoader
{
    public Dictionary<string, wordSoundBundleData> dic = new Dictionary<string, wordSoundBundleData>();
    private static WordSoundBundleLoader mInstance;
    public List<wordSoundBundleData> mList;


    public static WordSoundBundleLoader Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new WordSoundBundleLoader();
            }
            return mInstance;
        }
    }

    public string GetPath()
    {
        string path = Application.dataPath;

        path += "/Config/WordSoundBundleConfigAndroid.xml";

        return path;
    }

    public List<wordSoundBundleData> ParseDataFromXML()
    {
        List<wordSoundBundleData> list = new List<wordSoundBundleData>();
        string path = GetPath();
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Any failure, such as a missing file or a missing MainLine root, is caught and
            // logged. mList then becomes whatever was parsed before the failure, possibly an empty
            // list.
            xmlDoc.Load(path);

            XmlNode node = xmlDoc.SelectSingleNode("MainLine");

            XmlNodeList list1 = node.SelectNodes("words ");

            foreach (XmlElement node1 in list1)
            {

                string name = node1.GetAttribute("name");
                string crc = node1.GetAttribute("crc");
                string version = node1.GetAttribute("version");

                wordSoundBundleData data = new wordSoundBundleData(name, crc, version);

                list.Add(data);
            }

        }
        catch
        {
            Debug.Log("读取文件失败");
        }
        // mList is replaced on each call, discarding earlier ReplaceData edits that were not
        // written out.
        mList = list;
        return mList;

    }

    public void ParseDataFromXml(string config_data)
    {
        // Has no try block, so malformed XML throws to the caller. dic is not cleared, so names
        // already present keep their earlier data.
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(config_data);

        XmlNode node = xmlDoc.SelectSingleNode("MainLine");

        XmlNodeList list1 = node.SelectNodes("words ");

        foreach (XmlElement node1 in list1)
        {
            string name = node1.GetAttribute("name");
            string crc = node1.GetAttribute("crc");
            string version = node1.GetAttribute("version");

            wordSoundBundleData data = new wordSoundBundleData(name, crc, version);

            AddDic(data);
        }

    }

    /// <summary>
    /// 添加数据到字典
    /// </summary>
    /// <param name="data"></param>
    public void AddDic(wordSoundBundleData data)
    {
        wordSoundBundleData _data;
        // The first entry for a name wins; later ones are ignored.
        if (!dic.TryGetValue(data.name, out _data))
        {
            dic.Add(data.name, data);
        }
    }
    /// <summary>
    /// 根据名称获取字典中的数据
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public wordSoundBundleData GetData(string name)
    {
        wordSoundBundleData b;
        // A missing name yields a new instance with null name and crc and version "1", never null.
        if (!dic.TryGetValue(name, out b))
        {
            b = new wordSoundBundleData();
        }
        return b;
    }

    public void ReplaceData(string name, string crc)
    {
        if (mList == null)
        {
            Debug.Log("mlist is null !");
            return;
        }


        int i = 0;
        for (; i < mList.Count; i++)
        {
            wordSoundBundleData _wsb = mList[i];
            if (_wsb.name == name)
            {
                // wordSoundBundleData is a class, so setting crc on _wsb updates the entry inside
                // mList.
                _wsb.crc = crc;
                break;
            }
        }
        // i reaches Count only when no name matched. For example, mList [a, b] and name "c" end
        // the loop with i = 2, so "c" is appended with version "1".
        if (i >= mList.Count)
        {
            wordSoundBundleData _wsb = new wordSoundBundleData(name, crc, "1");
            mList.Add(_wsb);
        }
    }

    public void WriteDataToXML(List<wordSoundBundleData> list)
    {
        string path = GetPath();

        try
        {
            // FileMode.Create overwrites the file; exceptions are caught and only their message is
            // logged.
            FileStream fs = new FileStream(path, FileMode.Create);

            XmlTextWriter xml = new XmlTextWriter(fs, Encoding.UTF8);

            xml.Formatting = Formatting.Indented;

            xml.WriteStartDocument();

            xml.WriteStartElement("MainLine");

            for (int i = 0; i < list.Count; i++)
            {
                wordSoundBundleData tmp = list[i];
                xml.WriteStartElement("words");
                xml.WriteAttributeString("name", tmp.name);
                xml.WriteAttributeString("crc", tmp.crc);
                // Version is written as "1" for every entry, whatever the entry holds.
                xml.WriteAttributeString("version", "1");
                xml.WriteEndElement();
            }

            xml.WriteEndElement();
            xml.WriteEndDocument();
            xml.Close();
            fs.Close();

        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }



    }


}
public class wordSoundBundleData
{
    public string name;
    public string crc;
    /// <summary>
    /// Defaults to "1", the same value GetData's fallback and WriteDataToXML use.
    /// </summary>
    public string version = "1";

    public wordSoundBundleData()
    {

    }

    public wordSoundBundleData(string _name, string _crc, string _version)
    {
        name = _name;
        crc = _crc;
        version = _version;
    }



}
