/*
 * An exchange row whose four fields are all strings, number included.
 */
using UnityEngine;

/// <summary>
/// 钻石兑换
/// </summary>
public struct PropsExchange
{
    public string id;
    public string number;
    public string name;
    public string goods;
}
