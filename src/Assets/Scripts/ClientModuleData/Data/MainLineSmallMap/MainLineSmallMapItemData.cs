/*
 * Holds one map-node row read by XmlSerializer from XML attributes. MainLineSmallMap groups rows
 * by RoundId but keeps their input order in flat lists and assigns status by position, so row
 * order in the XML decides which node is which chapter.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public struct MainLineSmallMapItemData
{
    [XmlAttributeAttribute("RoundId")]
    public int roundId;
    [XmlAttributeAttribute("ChapterId")]
    public int chapterId;                 //章节ID
    [XmlAttributeAttribute("AtlasName")]
    public string atlasName;              //图集名字
    [XmlAttributeAttribute("NormalSpriteName")]
    public string normalSpriteName;       //图片名字
    [XmlAttributeAttribute("HighLightSpriteName")]
    public string highLightSpriteName;    //图片名字
    [XmlAttributeAttribute("TitleSpriteName")]
    public string titleSpriteName;        //图片名字
    [XmlAttributeAttribute("Description")]
    public string description;            //文字描述
    [XmlAttributeAttribute("Order")]
    public int order;
    /// <summary>
    /// Read from XML, but MainLineSmallMapItem does not copy it into its own status.
    /// </summary>
    [XmlAttributeAttribute("Status")]
    public int status;

    /// <summary>
    /// Copies every field of another row.
    /// </summary>
    public MainLineSmallMapItemData(MainLineSmallMapItemData data)
    {
        roundId = data.roundId;
        chapterId = data.chapterId;
        atlasName = data.atlasName;
        normalSpriteName = data.normalSpriteName;
        highLightSpriteName = data.highLightSpriteName;
        titleSpriteName = data.titleSpriteName;
        description = data.description;
        order = data.order;
        status = data.status;
    }

}
