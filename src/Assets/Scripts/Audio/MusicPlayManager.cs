/*
 * Declares a callback type with no arguments and a word enum of seven members, numbered 0 to 6.
 */
using UnityEngine;


public delegate void MusicPlayCallback();

public enum MusicWordEnum
{
    Shan,
    Shi,
    Ri,
    Yue,
    Tu,
    shui,
    music
}
