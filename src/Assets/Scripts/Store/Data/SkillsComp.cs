using UnityEngine;


/// <summary>
/// 技能列表
/// </summary>
public struct SkillsComp
{
    /// <summary>
    /// Both id and skill_id are strings; a default struct leaves each one null.
    /// </summary>
    public string id;
    public string skill_id;
    public string text;
}
