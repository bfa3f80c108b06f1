using UnityEngine;

/// <summary>
/// 声音层
/// </summary>
public enum _eSoundLayer
{
    /// <summary>
    /// Background is 0, so a default layer value means Background.
    /// </summary>
    Background = 0,
    LayerIgnore,
    LayerReplace,
    LayerNormal
}
