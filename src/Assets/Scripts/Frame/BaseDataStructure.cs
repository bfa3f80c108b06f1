/*
 * Row structs for several game tables: a gift record, system language text, word cards and word
 * resources. Of these, only the last three mark their fields with XmlAttribute. For those,
 * XmlSerializer fills each field from the attribute named in its tag, not from the field name. So
 * the tag text must match the data file exactly, and several tags differ from their fields, such
 * as JiaGuWenSpriteName feeding wordBrotherSpriteName.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

/// <summary>
/// 礼包
/// </summary>
public struct LevelUpGift
{
    /// <summary>
    /// Every field is a string, the money and dollar amounts included, so numbers must be parsed
    /// before any arithmetic.
    /// </summary>
    public string id;
    public string item2;
    public string item1;
    public string money;
    public string dollar;
}

/// <summary>
/// 系统语言
/// </summary>
public struct SystemLanguageData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("Content")]
    public string Content;
}

/// <summary>
/// 词卡数据
/// </summary>
[Serializable]
public struct WordCardData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("Name")]
    public string name;

    [XmlAttribute("PingYing")]
    public string pingYing;

    /// <summary>
    /// This field is an int, so XmlSerializer throws when the attribute holds non-numeric text; a
    /// missing attribute leaves it at 0.
    /// </summary>
    [XmlAttribute("WordType")]
    public int type;

    [XmlAttribute("CardBgSpriteName")]
    public string cardBgSpriteName;

    /// <summary>
    /// This tag starts in lowercase, unlike its neighbours, and XML attribute matching is
    /// case-sensitive.
    /// </summary>
    [XmlAttribute("wordSpriteName")]
    public string wordSpriteName;

    [XmlAttribute("JiaGuWenSpriteName")]
    public string wordBrotherSpriteName;

    [XmlAttribute("WordDescSpriteName")]
    public string wordDescSpriteName;

    [XmlAttribute("EntitySpriteName")]
    public string wordEntitySpriteName;

    [XmlAttribute("PingYingSpriteName")]
    public string wordPingYingSpreiteName;

    [XmlAttribute("LeftDesc")]
    public string leftDesc;

    [XmlAttribute("RightDesc")]
    public string rightDesc;

    [XmlAttribute("AtlasName")]
    public string atlasName;

    /// <summary>
    /// This is kept as a string rather than a bool, so any text in the file is accepted as it
    /// stands.
    /// </summary>
    [XmlAttribute("CombineWordIsLeft")]
    public string combineWordIsLeft;

    [XmlAttribute("CombineWord1")]
    public string combineWord1;

    [XmlAttribute("CombineWord2")]
    public string combineWord2;

    [XmlAttribute("CombineWordAudio")]
    public string combineWordAudio;

    [XmlAttribute("IsPolyphone")]
    public string isPolyphone;
}

/// <summary>
/// 词资源数据
/// </summary>
[Serializable]
public struct WordResouceData
{
    [XmlAttribute("BundleID")]
    public string bundleID;

    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("Name")]
    public string name;

    [XmlAttribute("MusicPath")]
    public string musicPath;
}
