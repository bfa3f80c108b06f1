/// <summary>
/// 小地图状态
/// </summary>
public enum MainLineSmallMapItemStatus : int
{
    /// <summary>
    /// 上锁
    /// </summary>
    Locked = 1,

    /// <summary>
    /// 开放
    /// </summary>
    Open,

    /// <summary>
    /// 关闭
    /// </summary>
    Close,

    /// <summary>
    /// 激活
    /// </summary>
    Active,
};
