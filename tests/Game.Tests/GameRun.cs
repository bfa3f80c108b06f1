using UnityEngine;

namespace Game.Tests;

// 每个测试：新的引擎、自己的 persistentDataPath、回环端口上的替身服务器，按 Player 的方式启动游戏
public abstract class GameRun : IDisposable
{
    protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    protected GameServer.Server Server;

    protected void Start(string platform = "Android_Test")
    {
        Server?.Dispose();
        // 每次启动如同新的进程: 游戏的静态数据回到初值
        PlayerData.Reset();
        PlayerData.hadPayPK = false;
        BagData.release();
        Server = Program.Boot(Data, platform);
        Wait(1f);
    }

    protected static void Wait(float seconds) => PlayerLoop.Run(seconds, Program.Step);
    protected static string Look() => PlayerLoop.Look();

    protected static void Click(string name)
    {
        Assert.True(PlayerLoop.Click(name), "nothing took the click on " + name);
        Wait(0.1f);
    }

    // 欢迎动画的标签在动画数据里，由宿主发出；然后点击欢迎画面（消息 16）
    protected static void TapWelcome()
    {
        foreach (var tag in new[] { "MoveEnd", "EnableBoxCollider", "CanClick" })
            Assert.True(PlayerLoop.Trigger("boneAnimation", tag));
        Wait(0.1f);
        Click("WelcomViewAnimationController(Clone)");
        Wait(2f);
    }

    public void Dispose()
    {
        Server?.Dispose();
        PlayerLoop.Reset(Data);
        try { Directory.Delete(Data, true); } catch (IOException) { }
    }
}
