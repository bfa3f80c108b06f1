/*
 * Two touch handler signatures that differ only in whose TOUCH_EVENT enum they take. Both also
 * take screen, GUI and world positions.
 */
using UnityEngine;

public delegate void TouchPadDelegate(ROTD_TouchPad.TOUCH_EVENT touchEvent, Vector2 screenPosition, Vector3 guiPosition, Vector3 worldPosition);

public delegate void Role_TouchPadDelegate(Role_TouchPad.TOUCH_EVENT touchEvent, Vector2 screenPosition, Vector3 guiPosition, Vector3 worldPosition);
