/*
 * An item table row of thirteen string fields. Levels, costs and the slots number1 to number4 all
 * need parsing before use.
 */
using UnityEngine;


/// <summary>
/// 道具表
/// </summary>
public struct PropsItem
{
    public string level;
    public string use;
    public string needmoney;
    public string icon;
    public string number3;
    public string description;
    public string number4;
    public string number1;
    public string number2;
    public string skillid;
    public string neednum;
    public string effect;
    public string name;
}
