/*
 * A row of three strings that pairs add_attbute with an exp value.
 */
using UnityEngine;

//道具升级
public struct UpgradeExpItem
{
    public string id;
    public string add_attbute;
    public string exp;
}
