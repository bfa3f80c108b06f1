/// <summary>
/// 事件处理完成（音乐、对话播放结束）的回调
/// </summary>
public delegate void HandleCallBackEventMethod();
