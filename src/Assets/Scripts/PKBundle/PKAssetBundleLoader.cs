/*
 * Keeps the list of PKAtlas entries (name, CRC, version) that describe PK bundles. getData appends
 * entries parsed from an AssetBundle/PK XML string, getPKContent looks one up by name, and
 * WriteDataToXML saves the list in the same XML shape to a file under Application.dataPath.
 * PKAssetBundleManager reads the CRC and version for a download through getPKContent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using UnityEngine;

/// <summary>
///  Asset bundle 加载器
/// </summary>
public class PKAssetBundleLoader
{
    public List<PKAtlas> PKAtlasPathList = new List<PKAtlas>();

    public PKAtlas PKAtlasPath;

    public static PKAssetBundleLoader mInstance;

    public static PKAssetBundleLoader Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PKAssetBundleLoader();
            }
            return mInstance;
        }
    }

    #region 读取/创建 XML
    /// <summary>
    /// 从远端获得PKbundle路径信息
    /// </summary>
    public void getData(string config_data)
    {
        // The list is not cleared here, so calling getData twice appends every entry again.
        XmlDocument xmlDOC = new XmlDocument();

        xmlDOC.LoadXml(config_data);

        // The root must be AssetBundle; otherwise root is null and SelectNodes throws.
        XmlNode root = xmlDOC.SelectSingleNode("AssetBundle");
        XmlNodeList nodes = root.SelectNodes("PK");

        foreach (XmlElement element in nodes)
        {
            string name = element.GetAttribute("Name");
            string crc = element.GetAttribute("Crc");
            string version = element.GetAttribute("Version");
            // The Version attribute is read but not passed on; AddElement stores every entry with
            // version 1.
            AddElement(name, crc);
        }

    }
    /// <summary>
    /// 根据给定编号读取PKAtlas内容
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public PKAtlas getPKContent(string num)
    {
        // Returns the last entry whose Name equals num, or null when none does.
        PKAtlas pkAtlas = null;
        foreach (var v in PKAtlasPathList)
        {
            if (v.Name.Equals(num))
            {
                pkAtlas = v;
            }
        }
        return pkAtlas;
    }

    public List<PKAtlas> getList(XmlNodeList node_list)
    {
        // Clears the shared list, then builds and returns a separate list; the parsed entries are
        // not added to PKAtlasPathList.
        PKAtlasPathList.Clear();

        List<PKAtlas> _list = new List<PKAtlas>();

        foreach (XmlNode element in node_list)
        {
            XmlElement xe = (XmlElement)element;
            string name = xe.GetAttribute("Name");
            string crc = xe.GetAttribute("Crc");
            string version = xe.GetAttribute("Version");
            // Version must parse as an integer; an empty or missing attribute throws a
            // FormatException.
            PKAtlas _pkData = new PKAtlas(name, crc, Convert.ToInt32(version));
            _list.Add(_pkData);

        }
        return _list;
    }

    public void AddElement(string name,string crc)
    {
        if (PKAtlasPathList == null)
        {
            PKAtlasPathList = new List<PKAtlas>();
        }
        PKAtlas _pkData = new PKAtlas(name,crc,1);
        PKAtlasPathList.Add(_pkData);
    
    }

    public void WriteDataToXML()
    {
        string file = GetPath();
        try
        {
            // FileMode.Create overwrites any existing file; any exception in this block is caught
            // and only its message is logged.
            FileStream fs = new FileStream(file, FileMode.Create);
            XmlTextWriter xmlWriter = new XmlTextWriter(fs, Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement("AssetBundle");

            foreach (PKAtlas  _pkData in PKAtlasPathList)
            {
                Debug.Log(_pkData.Name);
                xmlWriter.WriteStartElement("PK");
                xmlWriter.WriteAttributeString("Name", _pkData.Name);
                xmlWriter.WriteAttributeString("Crc", _pkData.Crc);
                // Version is written as "1" whatever value the entry holds.
                xmlWriter.WriteAttributeString("Version", "1");
                xmlWriter.WriteEndElement();
            }


            xmlWriter.WriteEndDocument();
            xmlWriter.Close();
            fs.Close();
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }

        Debug.Log("文件写入成功！！！！");
    }

    public string GetPath()
    {
        string path = Application.dataPath;

        // In the editor Application.dataPath is the project's Assets folder, so the file lands at
        // Assets/Config/PKBundleConfigAndroid.xml.
        path += "/Config/PKBundleConfigAndroid.xml";

        return path;
    }
    #endregion

}

public class PKAtlas
{
    public string Name;

    public string Crc;

    public int Version;

    public PKAtlas()
    { }
    public PKAtlas(string name,string crc,int version)
    {
        Name = name;
        Crc = crc;
        Version = version;
    }


}
