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
        // 大厅的猴子和家长验证的手势区是它们预制体里的脚本（README 的第一段 open 行）
        Prefab("UIMonkey");
        Prefab("UIFamilyControl", "checkFingerMove=checkFingerMove");
        Wait(1f);
    }

    protected static void Wait(float seconds) => PlayerLoop.Run(seconds, Program.Step);
    protected static string Look() => PlayerLoop.Look();

    protected static void Click(string name)
    {
        Assert.True(PlayerLoop.Click(name), "nothing took the click on " + name);
        Wait(0.1f);
    }

    // 预制体的内容（列表元素等）是用户给的，如 Player 的 open CLASS @prefab FIELD=VALUE：在游戏做出这个界面之前给
    protected static void Prefab(string cls, params string[] fields)
    {
        var d = new Dictionary<string, string> { ["@prefab"] = "" };
        foreach (var f in fields) d[f.Substring(0, f.IndexOf('='))] = f.Substring(f.IndexOf('=') + 1);
        PlayerLoop.Open(cls, d);
    }

    // 大厅的回合格子（UIMonkey.huiItems）和小地图的章节格子（UISmallMap.ItemButtons）
    protected static void GiveMapItems()
    {
        Prefab("UIMonkey", "huiItems=3", "huiItems.0.ID=1", "huiItems.1.ID=2", "huiItems.2.ID=3");
        Prefab("UISmallMap", "ItemButtons=7");
    }

    // 大厅里点回合格子：猴子走过去，打开这一回的小地图
    protected static void ClickRound(int round)
    {
        Click("huiItems" + (round - 1));
        Wait(2f);
    }

    // 小地图上点章节格子（每回七章）：它带着 MainLineSmallMap 给它的状态进入
    protected static void ClickChapter(int chapter)
    {
        Click("ItemButtons" + (chapter - 1) % 7);
        Wait(0.4f);
    }

    // 买了全部课程（测试自己录入的一笔支付）、服务器上学完了 chapter 前一章的账号，服务器开放到第二十章：
    // 重新登录后 chapter 是地图上今天的新章
    protected void PaidAccountBefore(int chapter)
    {
        string server = Path.Combine(Data, "server");
        Directory.CreateDirectory(server);
        using var shipped = new StreamReader(typeof(GameServer.Server).Assembly.GetManifestResourceStream("AssetBundleConfig.xml")!);
        File.WriteAllText(Path.Combine(server, "AssetBundleConfig.xml"), shipped.ReadToEnd().Replace("ThePayOpenChapter=\"7\"", "ThePayOpenChapter=\"20\""));
        Start();
        TapWelcome();
        Server.RecordPayment(PlayerData.uid, 2);
        string file = Path.Combine(server, "accounts.json");
        File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "\"latestCompleteChapter\":\"\\d+\"", "\"latestCompleteChapter\":\"" + (chapter - 1) + "\""));
        Start();
        GiveMapItems();
        TapWelcome();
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

    // 电视: 第一次进大厅有游戏介绍；第二次启动直接是大厅
    protected void StartTVAgain()
    {
        Start("TV_Set_Platform");
        TapWelcome();
        Start("TV_Set_Platform");
    }

    public void Dispose()
    {
        Server?.Dispose();
        PlayerLoop.Reset(Data);
        try { Directory.Delete(Data, true); } catch (IOException) { }
    }
}
