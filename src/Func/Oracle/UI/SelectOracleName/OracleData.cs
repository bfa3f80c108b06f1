/*
 * An XML-mapped row of strings, each filled from the attribute named above it. Tags such as Id and
 * AltasName must match the file's spelling exactly.
 */
using System.Xml.Serialization;
using System;

[Serializable]
public struct OracleData
{
    [XmlAttribute("Id")]
    public string id;

    [XmlAttribute("OldSpriteName")]
    public string oldSpriteName;

    [XmlAttribute("NewSpriteName")]
    public string newSpriteName;

    [XmlAttribute("AltasName")]
    public string altasName;

    [XmlAttribute("CorrectWord")]
    public string correctWord;

    [XmlAttribute("Option")]
    public string option;

    [XmlAttribute("Desn")]
    public string desn;

    [XmlAttribute("PingYin")]
    public string PingYin;
}
