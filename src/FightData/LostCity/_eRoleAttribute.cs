using UnityEngine;

/// <summary>
/// 棋子属性
/// </summary>
public enum _eRoleAttribute
{
    /// <summary>
    /// 攻击
    /// </summary>
    ATT,

    /// <summary>
    /// 防御
    /// </summary>
    DEF,

    /// <summary>
    /// 生命
    /// </summary>
    HP
}
