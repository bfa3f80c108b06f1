using Eb;

/// <summary>
/// 部件类型
/// </summary>
public enum _ePartType : byte
{
    /// <summary>
    /// 客户端APP
    /// </summary>
    Client = 1,

    /// <summary>
    /// 大厅服务器
    /// </summary>
    Lobby = 2,
}
