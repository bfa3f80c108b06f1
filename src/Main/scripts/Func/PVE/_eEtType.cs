/// <summary>
/// 实体类型
/// </summary>
public enum _eEtType : short
{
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
}
