/*
 * Dialogue configuration store. One instance, created lazily by get(), acts as the registry:
 * loadData fills its dataDic from a list of DialogueData, wrapping each entry in a new
 * DialogueItem that copies the four fields. GetData then looks entries up by ID. The other
 * instances are plain entries whose own dataDic stays null.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 对话独立配置
/// </summary>
public class DialogueItem : SealedData
{

    public string ID;
    public string Content;
    public string Music;
    public bool playMusicOnly;
    /// <summary>
    /// ID做Key，DialogueItem做Value
    /// </summary>
    public Dictionary<string, DialogueItem> dataDic;


    public static DialogueItem mInstant;
    public DialogueItem()
    {

    }
    /// <summary>
    /// 初始化
    /// </summary>
    public DialogueItem(DialogueData p_DialogueData)
    {
        ID = p_DialogueData.ID;
        Content = p_DialogueData.Content;
        Music = p_DialogueData.Music;
        playMusicOnly = p_DialogueData.playMusicOnly;

        ToString();
    }

    public static DialogueItem get()
    {
        // Creates the shared registry on first use; its dataDic stays null until loadData runs.
        if (mInstant == null)
        {
            mInstant = new DialogueItem();
        }
        return mInstant;
    }
    /// <summary>
    /// 通过ID获取DialogueItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public DialogueItem GetData(string id)
    {
        // Before loadData has run, dataDic is null and this returns null without logging; an
        // unknown id logs an error and also returns null.
        if (dataDic != null)
        {
            DialogueItem p_DialogueItem;
            if (dataDic.TryGetValue(id, out p_DialogueItem))
            {
                return p_DialogueItem;
            }
            Debug.LogError(id + "没有找到");
        }
        return null;
    }


    public void loadData(List<DialogueData> p_list)
    {
        if (dataDic == null)
        {
            dataDic = new Dictionary<string, DialogueItem>();
        }
        // The dictionary is cleared before the null check, so passing a null list leaves the
        // registry empty rather than keeping the old data.
        dataDic.Clear();
        if (p_list == null)
        {
            Debug.LogError("输入列表为空！");
            return;
        }
        foreach (DialogueData p_DialogueData in p_list)
        {
            // Dictionary.Add throws on a duplicate ID, which ends the load with only the earlier
            // entries stored.
            dataDic.Add(p_DialogueData.ID, new DialogueItem(p_DialogueData));
        }
    }

    /// <summary>
    /// 返回DialogueItem的字符串
    /// </summary>
    /// <returns></returns>
    public string ToString()
    {
        return ID + " " + Content + " " + Music + " " + playMusicOnly;
    }
}
