/*
 * Serializable XML row types for levels, small enemies and quiz subjects, plus the SubjectType
 * codes. Each field is filled from the XML attribute named in its XmlAttribute tag. Renaming a
 * field therefore leaves loading unchanged, but changing the tag text stops it from matching the
 * file.
 */
using System.Xml.Serialization;
using System;

[Serializable]
public struct LostCityLevelData
{
    [XmlAttribute("ID")]
    public string ID;

    /// <summary>
    /// These int fields make XmlSerializer throw when an attribute holds non-numeric text. A
    /// missing attribute leaves the field at 0.
    /// </summary>
    [XmlAttribute("WinTimes")]
    public int WinTimes;

    [XmlAttribute("FailedTimes")]
    public int FailedTimes;

    [XmlAttribute("FirstGainExp")]
    public int FirstGainExp;

    [XmlAttribute("AfterFirstGainExp")]
    public int AfterFirstGainExp;

    [XmlAttribute("HeroTeam")]
    public string HeroTeam;
}

[Serializable]
public struct SmallEnemiesData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("SpriteName")]
    public string SpriteName;

    [XmlAttribute("Atlas")]
    public string Atlas;
}

[Serializable]
public struct SubjectData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("Title")]
    public string Title;

    [XmlAttribute("Name")]
    public string Name;

    [XmlAttribute("Titletype")]
    public string Titletype;

    [XmlAttribute("Option")]
    public string Option;

    [XmlAttribute("AtlasName")]
    public string AtlasName;

    [XmlAttribute("CorrectOption")]
    public string CorrectOption;

    [XmlAttribute("CombineWordAudio")]
    public string CombineWordAudio;

    [XmlAttribute("PictureAtlas")]
    public string PictureAtlas;

    [XmlAttribute("PictureName")]
    public string PictureName;
}

/// <summary>
/// 题目类型
/// </summary>
public enum SubjectType
{
    ChooseWordBySpell = 0,
    ChooseSpellByWord = 1,
    WordStone = 2,
    FindSynonym = 3,
    OrganizingSentences = 4,
    FindDiff = 5,
    /// <summary>
    /// No member has the value 6, so casting 6 gives an SubjectType with no name.
    /// </summary>
    GuessRiddle = 7,
    PictureTitle = 8,
}
