/// <summary>
/// 玩家所处的状态（ClientGlobalData.playerState 为 int，调用方既赋整数也赋这些值）
/// </summary>
public static class PlayerState
{
    public const int MainLine_Scene = 1;    // 大厅
    public const int Screen_Focus = 3;      // 进入主线章节场景（CEtClientSmallMap 赋 3）
    public const int Cartoon = 3;           // 章节动画场景：音频取自 ChapterAudios 资源包，返回大厅时卸载
    public const int Read = 6;              // 绘本馆（CEtClientStory 赋 6）
}

/// <summary>
/// 当前的章节小游戏（ClientGlobalData.playerGame 为 int）
/// </summary>
public static class PlayerGame
{
    public const int LianXin = 3;           // 组词游戏（CombineWords 赋 3）
    public const int Tin = 4;
}

/// <summary>
/// 任务面板选择的学习方式（UITaskPanel 回调 1/2/3）
/// </summary>
public enum ChapterStudyType
{
    StoryLine = 1,
    Games = 2,
    TestParent = 3
}

/// <summary>
/// 客户端全局数据与设置
/// </summary>
public static class ClientGlobalData
{
    // Resources 下的预制体路径前缀
    public static string UIPrefabPath = "UIPrefab/";
    public static string StoryPrefabPath = "StoryPrefab/";
    public static string UIChapterPrefabPath = "MainLine/";

    // 服务器（默认本机，宿主启动服务器后改写）
    public static string ServerAddress = "http://127.0.0.1:8090/";
    public static string ConfigPath = ServerAddress + "config/";
    public static string AssetBundlePath = ServerAddress + "AssetBundle/";
    public static string PKBundlePath = ServerAddress + "AssetBundle/PKAtlas";
    public static string wordSoundBundlePath = ServerAddress + "AssetBundle/WordMusic";

    // 资源包服务器地址（系统配置 BundleIP，可为 "ip[:port]" 或完整 URL）
    public static void ResetBoundleAddress(string ip)
    {
        string host = ip.StartsWith("http") ? ip : "http://" + ip;
        if (!host.EndsWith("/"))
            host += "/";
        AssetBundlePath = host + "AssetBundle/";
        PKBundlePath = host + "AssetBundle/PKAtlas";
        wordSoundBundlePath = host + "AssetBundle/WordMusic";
    }

    public static bool OffLineMode = false;
    public static bool IsEnterGame = false;
    public static bool IosPaySuccess = false;

    public static int playerState;
    public static int playerGame;
    public static int gameState;
    public static ChapterStudyType curChapterStudyType;

    // 资源包配置根节点的属性
    public static int ThePayOpenChapter;
    public static int TheTryOpenChapter;
    public static int GetServerTime;
}
