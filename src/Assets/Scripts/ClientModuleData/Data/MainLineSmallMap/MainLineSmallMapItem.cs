/*
 * Runtime map node copied field by field from a MainLineSmallMapItemData row. Its status always
 * starts Locked whatever the row's Status value, and MainLineSmallMap changes it afterwards.
 */
using UnityEngine;

[System.Serializable]
public class MainLineSmallMapItem
{

    public int roundId;
    public int chapterId;                 //章节ID
    public string atlasName;              //图集名字
    public string normalSpriteName;       //图片名字
    public string highLightSpriteName;    //图片名字
    public string titleSpriteName;        //图片名字
    public string description;            //文字描述

    public int order;

    public MainLineSmallMapItemStatus status; //状态

    public MainLineSmallMapItem(MainLineSmallMapItemData data)
    {
        roundId = data.roundId;
        chapterId = data.chapterId;
        atlasName = data.atlasName;
        normalSpriteName = data.normalSpriteName;
        highLightSpriteName = data.highLightSpriteName;
        titleSpriteName = data.titleSpriteName;
        description = data.description;
        order = data.order;
        // The row's integer Status is not copied, so every node starts Locked.
        status = MainLineSmallMapItemStatus.Locked;
    }

    /// <summary>
    /// Space-separated dump of the fields; chapterId is not included.
    /// </summary>
    public string ToString()
    {
        string str = roundId + " "
                + atlasName + " "
                + normalSpriteName + " "
                + highLightSpriteName + " "
                + titleSpriteName + " "
                + description + " "
                + order + " "
                + status.ToString();

        return str;
    }
}
