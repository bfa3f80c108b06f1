/*
 * A row of eight string fields, nextId among them, with no typed values.
 */
using UnityEngine;

//主线
public struct StartBossItem
{
    public string id;
    public string nextId;
    public string flag;
    public string name;
    public string resources;
    public string type;
    public string describtion;
    public string monster;
}
