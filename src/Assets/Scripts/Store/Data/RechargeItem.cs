/*
 * A row of five string fields, none of them typed as a number.
 */
using UnityEngine;

/// <summary>
/// 充值界面
/// </summary>
public struct RechargeItem
{
    public string id;
    public string gold;
    public string exp;
    public string prompt;
    public string off;
}
