/*
 * A row of six string fields; level is text, not an int.
 */
using UnityEngine;

//装备表
public struct SuitItem
{
    public string id;
    public string partname;
    public string level;
    public string name;
    public string parts;
    public string describe;
}
