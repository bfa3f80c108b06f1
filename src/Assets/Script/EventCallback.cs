/// <summary>
/// 卡片点击回调, id: 卡片id
/// </summary>
public delegate void EventCallback(string id);
