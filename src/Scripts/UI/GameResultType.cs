/// <summary>
/// 小游戏（选汉字、选读音）的结果
/// </summary>
public enum GameResultType
{
    Success,    //回答正确
    Failed,     //回答错误
    GameOver,   //题目答完，游戏结束
}

/// <summary>
/// 小游戏结果回调，返回值为场景表现（输赢动画）所需的时间
/// </summary>
public delegate float ClickWordResultDelegate(GameResultType type);
