/*
 * Declares TriggerEventHandler, a delegate that takes no arguments and returns nothing.
 */
using UnityEngine;
using SmoothMoves;

public delegate void TriggerEventHandler();
