/*
 * None = 0 is the default, so a result that was never set reads as None.
 */
using UnityEngine;

public enum _eFightResult
{
    None = 0,
    HeroWin = 1,
    EnemyWin = 2
};
