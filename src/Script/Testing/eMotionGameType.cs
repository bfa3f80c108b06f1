/// <summary>
/// 小游戏编号（ClientGlobalData.playerGame）
/// </summary>
public enum eMotionGameType
{
    eMTestingParent = 4,    //测测家长（3 为组词连线 CombineWords）
}
