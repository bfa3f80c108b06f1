using UnityEngine;

/// <summary>
/// 翻牌控件被点击时的回调, go: 被点击的牌
/// </summary>
public delegate void ClickMeDelegate(GameObject go);
