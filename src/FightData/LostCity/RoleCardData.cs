/*
 * An XML-mapped role card row. It holds draw odds as an integer numerator and denominator, sprite
 * and name strings, a role type code and three stat values.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// 棋子卡牌数据
/// </summary>
[Serializable]
public struct RoleCardData {
    [XmlAttribute("ID")]
    public string ID;                           // 美术资源路径  

    /// <summary>
    /// The odds are probNumerator over probDenominator: 1 and 20 give 1/20 = 5%. As int / int, 1 /
    /// 20 truncates to 0 unless one side is cast to a floating type, and a denominator of 0 throws
    /// on integer division.
    /// </summary>
    [XmlAttribute("ProbNumerator")]
    public int probNumerator;                   // 刷新概率分子

    [XmlAttribute("ProbDenominator")]
    public int probDenominator;                 // 刷新概率分母

    [XmlAttribute("Name")]
    public string name;                         // 卡牌名字

    [XmlAttribute("CardBgSpriteName")]
    public string cardBgSpriteName;             // 卡牌背景

    [XmlAttribute("RoleIconSpriteName")]
    public string roleIconSpriteName;             // 棋子头像

    /// <summary>
    /// This is a plain int, so any number deserializes, whether or not RoleType names it.
    /// </summary>
    [XmlAttribute("RoleType")]
    public int roleType;                        // 棋子类型

    [XmlAttribute("RoleName")]
    public string roleName;                     // 棋子名称

    [XmlAttribute("RoleTitle")]
    public string roleTitle;                    // 棋子称号 

    [XmlAttribute("ForceValue")]
    public int forceValue;                      // 原力值

    [XmlAttribute("MagicValue")]
    public int magicValue;                      // 魔力值

    [XmlAttribute("WisdomValue")]
    public int wisdomValue;                     // 悟性值

    [XmlAttribute("SmothMoveRoleIconSpriteAltasName")]
    public string SmothMoveroleIconSpriteAltas;   //棋子头像 图集
}
