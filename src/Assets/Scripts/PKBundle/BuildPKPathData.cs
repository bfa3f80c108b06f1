using System;
using System.Xml.Serialization;

/// <summary>
/// 打包PKBundle 时素材路径(BuildPKBundleConfig.xml)
/// </summary>
[Serializable]
public struct BuildPKPathData
{
    [XmlAttribute("ID")]
    public string id;

    [XmlAttribute("Path")]
    public string path;
}
