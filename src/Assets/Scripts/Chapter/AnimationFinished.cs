/// <summary>
/// 动画（场景）播放完成的回调
/// </summary>
public delegate void AnimationFinished();
