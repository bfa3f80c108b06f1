/*
 * A skill row of twenty-two string fields. Rates such as probability and hit_rate, costs and
 * levels are all stored as text. Every numeric use therefore needs parsing first.
 */
using UnityEngine;

//技能表
public struct SkillsItem
{
    public string id;
    public string consume_prop;
    public string level;
    public string probability;
    public string hit_rate;
    public string icon;
    public string consumption;
    public string type;
    public string type1;
    public string player_type;
    public string proficiency;
    public string effect1;
    public string number;
    public string effect2;
    public string effect3;
    public string next_skill;
    public string money;
    public string name;
    public string skill_group_effect;
    public string study_lv;
    public string category;
    public string introduction;

}
