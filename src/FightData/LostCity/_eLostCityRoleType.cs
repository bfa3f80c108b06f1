using UnityEngine;

/// <summary>
/// 棋子阵营
/// </summary>
public enum _eLostCityRoleType
{
    /// <summary>
    /// Hero is 0, so a default value means Hero.
    /// </summary>
    Hero = 0,
    Enemy
}
