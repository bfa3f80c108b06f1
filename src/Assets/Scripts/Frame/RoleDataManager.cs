/*
 * Role kinds; NULL = 0 is what an unset RoleType holds by default.
 */
using UnityEngine;

public enum RoleType
{
    NULL = 0,
    OldMonkey,
    XiaoHua,
    FatMonkey,
    ReXueMonkey,
    WuKong,
}
