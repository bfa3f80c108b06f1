using System;
using System.Xml.Serialization;

/// <summary>
/// 对话配置(Dialogue/Chapter_n.xml, SystemConfig/CommonSound.xml)
/// </summary>
[Serializable]
public struct DialogueData
{
    [XmlAttribute("ID")]
    public string ID;

    [XmlAttribute("Content")]
    public string Content;          // 对话内容

    [XmlAttribute("Music")]
    public string Music;            // 配音文件

    [XmlAttribute("PlayMusicOnly")]
    public bool playMusicOnly;      // 只播放声音
}
