/// <summary>
/// 实体类型
/// </summary>
public enum _eEtType : short
{
    /// <summary>
    /// Implicit values run from 0 to 20 in order, so inserting a member renumbers every later one.
    /// </summary>
    EtNode = 0,
    EtApp,
    EtAccount,
    EtLaunch,
    EtNetworkMonitor,
    EtLogin,
    EtPlayer,
    EtBagMgr,
    EtLobby,
    EtSmallMap,
    EtMainLine,
    EtSecondLine,
    EtStory,
    EtDrawBoard,
    EtCommunity,
    EtPayment,
    EtDataAnalysis,
    EtSocialAnalysis,
    EtInviteFriends,
    EtLostCity,
    EtGuide,

    // 调用方引用的其它类型：EtRoot 即根实体 EtNode；EtHall 即大厅 EtLobby（迷失之城登陆时重置，随大厅释放）；其余没有实体，查找得 null
    EtRoot = EtNode,
    /// <summary>
    /// The explicit values 100 and 102 stay clear of that run.
    /// </summary>
    EtHome = 100,
    EtHall = EtLobby,
    EtSession = 102,
}
