/*
 * Holds the player level table. LevelUpConfig is a lazily created singleton list of LevelSetting
 * rows loaded from XML, and GetReferenceByLevel finds a row by Grade. LevelSetting fields are
 * stored as XML attributes of each row element.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

///保存的文件数据
public class SealedData
{
}

public class LevelUpConfig : List<LevelSetting>
{
    static LevelUpConfig mInstance;
    public static LevelUpConfig Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new LevelUpConfig();
            return mInstance;
        }
    }

    //载入数据
    public void loadData(List<LevelSetting> p_LevelDataList)
    {
        // Rows are appended without clearing, so loading twice doubles the rows, and lookups then
        // return the first copy. A null list throws in the foreach.
        foreach (LevelSetting item in p_LevelDataList)
        {
            this.Add(item);
        }
    }

    public LevelSetting GetReferenceByLevel(int p_Level)
    {
        // This is a linear scan, and the first row whose Grade matches wins.
        foreach (LevelSetting item in this)
        {
            if (item.Grade == p_Level)
                return item;
        }
        // When no row matches, the result is an all-zero row with Grade 0, not null.
        return new LevelSetting(0,0,0,0);
    }



}

public struct LevelSetting
{
    /// <summary>
    /// XmlAttribute makes XmlSerializer read and write this field as an attribute, for example
    /// Grade="2" on the row element.
    /// </summary>
    [XmlAttributeAttribute]
    /// <summary>
    /// 等级
    /// </summary>
    public int Grade;
    [XmlAttributeAttribute]
    /// <summary>
    ///经验
    /// </summary>
    public int EXP;
    [XmlAttributeAttribute]
    /// <summary>
    /// 默认当前等级应该有的玩家血量
    /// </summary>
    public int ExpectedHP;
    [XmlAttributeAttribute]
    /// <summary>
    ///默认当前等级应该怪物的血量
    /// </summary>
    public int ExpectedATT;

    /// <summary>
    /// The parameter order differs from the field names: p_Max fills EXP and p_Value fills Grade.
    /// </summary>
    public LevelSetting(int p_Max, int p_Value, int p_expectedHP, int p_expectedATT)
    {
        EXP = p_Max;
        Grade = p_Value;
        ExpectedHP = p_expectedHP;
        ExpectedATT = p_expectedATT;
    }
}
