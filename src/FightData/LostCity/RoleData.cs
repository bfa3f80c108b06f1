/*
 * An XML-mapped role row in which only ID is numeric. HP1 to HP3, ATT and DEF are stored as text.
 * A non-numeric ID attribute makes deserialization throw.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// 棋子数据
/// </summary>
[Serializable]
public struct RoleData
{
    [XmlAttribute("ID")]
    public int ID;

    [XmlAttribute("BossName")]
    public string BossName;

    [XmlAttribute("HP1")]
    public string HP1;

    [XmlAttribute("HP2")]
    public string HP2;

    [XmlAttribute("HP3")]
    public string HP3;

    [XmlAttribute("ATT")]
    public string ATT;

    [XmlAttribute("DEF")]
    public string DEF;

    [XmlAttribute("Atlas1")]
    public string Atlas1;
}
