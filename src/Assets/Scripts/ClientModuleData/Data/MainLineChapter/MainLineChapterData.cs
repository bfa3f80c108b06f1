/*
 * Holds one chapter row as read by XmlSerializer, with each field mapped to an XML attribute of
 * the same name. The list-like attributes arrive as single comma-separated strings, which
 * MainLineChapterItem splits into arrays.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public struct MainLineChapterData
{
    [XmlAttributeAttribute("ChapterIndex")]
    public int chapterIndex;
    /// <summary>
    /// Comma-separated scene names. For example, "A,B" becomes {"A","B"}, and saved progress
    /// indexes into that array.
    /// </summary>
    [XmlAttributeAttribute("Scenes")]
    public string scenes;
    [XmlAttributeAttribute("ZiCardIds")]
    public string ziCardIds;
    /// <summary>
    /// Holds a comma-separated list of role card ids despite the singular field name; storyId below
    /// is the same.
    /// </summary>
    [XmlAttributeAttribute("RoleCardIds")]
    public string roleCardId;
    [XmlAttributeAttribute("StoryIds")]
    public string storyId;
    [XmlAttributeAttribute("OracleId")]
    public string oracleId;
    /// <summary>
    /// The title attributes only produce a ChapterTitle when the id sprite, the audio and all four
    /// word sprite names are non-empty. The atlas name is not checked.
    /// </summary>
    [XmlAttributeAttribute("ChapterTitleAtlasName")]
    public string chapterTitleAtlasName;
    [XmlAttributeAttribute("ChapterTitleIdSpriteName")]
    public string chapterTitleIdSpriteName;
    [XmlAttributeAttribute("ChapterTitleWord1SpriteName")]
    public string chapterTitleWord1SpriteName;
    [XmlAttributeAttribute("ChapterTitleWord2SpriteName")]
    public string chapterTitleWord2SpriteName;
    [XmlAttributeAttribute("ChapterTitleWord3SpriteName")]
    public string chapterTitleWord3SpriteName;
    [XmlAttributeAttribute("ChapterTitleWord4SpriteName")]
    public string chapterTitleWord4SpriteName;
    [XmlAttributeAttribute("ChapterTitleAudio")]
    public string chapterTitleAudio;

    /// <summary>
    /// Copies every field of another row, field by field.
    /// </summary>
    public MainLineChapterData(MainLineChapterData data)
    {
        chapterIndex = data.chapterIndex;
        scenes = data.scenes;
        ziCardIds = data.ziCardIds;
        roleCardId = data.roleCardId;
        storyId = data.storyId;
        oracleId = data.oracleId;
        chapterTitleAtlasName = data.chapterTitleAtlasName;
        chapterTitleIdSpriteName = data.chapterTitleIdSpriteName;
        chapterTitleWord1SpriteName = data.chapterTitleWord1SpriteName;
        chapterTitleWord2SpriteName = data.chapterTitleWord2SpriteName;
        chapterTitleWord3SpriteName = data.chapterTitleWord3SpriteName;
        chapterTitleWord4SpriteName = data.chapterTitleWord4SpriteName;
        chapterTitleAudio = data.chapterTitleAudio;
    }
}
