/*
 * Keeps open_grid and open_grid1 as separate string fields, alongside open_skill.
 */
using UnityEngine;

//技能开启等级
public struct SkillOpenLevel
{
    public string id;
    public string open_grid1;
    public string open_grid;
    public string open_skill;
}
