/// <summary>
/// ClientGlobalData.gameState: 加载资源中 / 运行中
/// </summary>
public enum GameState
{
    Login = 0,
    Running = 1,
}
