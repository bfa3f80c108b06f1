/*
 * A row struct named shopItem, in lowercase, holding five string fields.
 */
using UnityEngine;

//商城表
public struct shopItem
{
    public string id;
    public string number;
    public string species;
    public string prop;
    public string name;
}
