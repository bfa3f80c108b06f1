using System;
using System.Xml.Serialization;

/// <summary>
/// 英雄配置(ArrayOfHeroData)
/// </summary>
[Serializable]
public struct HeroData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("AtlasName")]
    public string AtlasName;

    [XmlAttribute("SpriteName")]
    public string SpriteName;

    [XmlAttribute("Name")]
    public string Name;

    [XmlAttribute("IsChoosed")]
    public int IsChoosed;

    [XmlAttribute("IsCanOpen")]
    public int IsCanOpen;

    [XmlAttribute("IsOpened")]
    public int IsOpened;

    [XmlAttribute("BecomeHeroID")]
    public string BecomeHeroID;
}
