using UnityEngine;

/// <summary>
/// 回合节点
/// </summary>
public enum _eRoleState
{
    /// <summary>
    /// 初始化
    /// </summary>
    Initializing = 0,

    /// <summary>
    /// 输出问题
    /// </summary>
    Playing,

    /// <summary>
    /// 结束活动
    /// </summary>

    GameOver
}
