using UnityEngine;
using SmoothMoves;

/// <summary>
/// 角色战斗状态
/// </summary>
public enum ROLE_STATE
{
    // 站立等待
    Standing,
    // 移动状态
    Running,
    // 攻击状态
    Attacking,
    // 挂了 挂 死去
    Dying,
    // 技能
    PickingUpWeapon
}
