using UnityEngine;

namespace Game.Tests;

public class BooksAndDrawTests : GameRun
{
    string ServerFile(string name) => Path.Combine(Data, "server", name);

    void ToLobby()
    {
        TapWelcome();
        if (PlayerLoop.FindActive("UIGameIntroduce(Clone)") != null) Click("closeButton");
        Wait(1f);   // 大厅按钮的碰撞体 1 秒后才打开
    }

    // 书架上的绘本图标 storysSmallIcon 是预制体的列表内容（空白占位没有），点它是直接调用、不是消息：
    // 书架打开，看的是书架背后各本绘本的锁
    static Book.StoryStatus BookOne => BooksManager.dictStoryBooks["1"].status;

    [Fact]
    public void StoryBook_ShelfOpensFromLobby_BookLockedUntilChapterOne()
    {
        BooksManager.dictStoryBooks.Clear();    // 新进程
        Start();
        ToLobby();
        Click("reXueMonkeyButton");
        Wait(0.5f);
        Assert.Contains("UIBookShelf(Clone)", Look());
        Assert.Equal(Book.StoryStatus.Locked, BookOne);         // 未付费、未学完第一章

        // 服务器上的进度：学完第一章（第一章的绘本是 1）
        string accounts = ServerFile("accounts.json");
        File.WriteAllText(accounts, File.ReadAllText(accounts).Replace("\"latestCompleteChapter\":\"0\"", "\"latestCompleteChapter\":\"1\""));
        BooksManager.dictStoryBooks.Clear();
        Start();
        ToLobby();
        Assert.Equal(Book.StoryStatus.Open, BookOne);
    }

    // 全部档位（curPayID 2、10、≥24）打开所有绘本；只买了章节（12：前两章）的账号仍按学完的章节
    [Fact]
    public void StoryBook_AllBooksTierOpensIt_ChapterPurchaseDoesNot()
    {
        BooksManager.dictStoryBooks.Clear();
        Start();
        ToLobby();
        string uid = PlayerData.uid;
        Server.RecordPayment(uid, 12);                          // 测试自己的调用
        BooksManager.dictStoryBooks.Clear();                    // 重启：新进程
        Start();
        ToLobby();
        Assert.Equal(Book.StoryStatus.Locked, BookOne);

        Server.RecordPayment(uid, 2);
        BooksManager.dictStoryBooks.Clear();
        Start();
        ToLobby();
        Assert.Equal(Book.StoryStatus.Open, BookOne);
    }

    [Fact]
    public void DrawBoard_ColourAndStrokePaintTheCanvas_ReopeningClearsIt()
    {
        Start();
        ToLobby();
        Click("drawPictrueButton");
        Wait(0.5f);
        Assert.Equal("MobilePaint", Application.loadedLevelName);
        PlayerLoop.Open("DrawPaintManager", null);             // 场景 MobilePaint 的内容
        Wait(0.5f);
        Assert.DoesNotContain("UILobby(Clone)", Look());
        Assert.Contains("mobilePaint [MobilePaint]  canvas: empty", Look());

        Click("redButton");
        Assert.True(PlayerLoop.Drag("DrawPaintManager/mobilePaint", new Vector2(60, 0)));
        Click("greenButton");
        Assert.True(PlayerLoop.Drag("DrawPaintManager/mobilePaint", new Vector2(0, 40)));
        string screen = Look();
        Assert.Contains("#FF0000", screen);
        Assert.Contains("#00FF00", screen);

        Click("backButton");
        Wait(1.5f);
        Assert.Contains("UILobby(Clone)", Look());
        Click("drawPictrueButton");
        Wait(0.5f);
        PlayerLoop.Open("DrawPaintManager", null);
        Wait(0.5f);
        Assert.DoesNotContain("#FF0000", Look());
        Assert.Contains("DrawPaintManager [DrawPaintManager]\n    mobilePaint [MobilePaint]  canvas: empty", Look().Replace("\r", ""));
    }

    // 服务器的系统配置，自动弹出活动页、网页地址可换
    void SysConfig(string page)
    {
        Directory.CreateDirectory(Path.Combine(Data, "server"));
        using var s = new StreamReader(typeof(GameServer.Server).Assembly.GetManifestResourceStream("readSysConfigXML.xml"));
        File.WriteAllText(ServerFile("readSysConfigXML.xml"), s.ReadToEnd()
            .Replace("<IsShowActivityAuto show=\"0\"/>", "<IsShowActivityAuto show=\"1\"/>").Replace("activity.html", page));
    }

    [Fact]
    public void ActivityPage_OpensOnLoginWhenAuto_LoadsFromServer_BackKeyAndCloseButtonClose_AgainAfterRestart()
    {
        SysConfig("activity.html");
        Start();
        TapWelcome();
        Wait(0.5f);
        string page = "web view " + Server.Url + "activity.html \"西游识字活动\"";
        Assert.Contains("UIActivity(Clone) [WebViewHelper, UniWebView]  " + page, Look());

        PlayerLoop.PressKey(KeyCode.Escape);
        Wait(0.2f);
        Assert.DoesNotContain("UniWebView", Look());
        Click("mCloseBtn");
        Wait(0.2f);
        Assert.DoesNotContain("UIActivity(Clone)", Look());

        if (PlayerLoop.FindActive("UIGameIntroduce(Clone)") != null) Click("closeButton");
        Wait(1f);
        Click("paintButton");
        Wait(0.5f);
        Assert.Contains(page, Look());

        Start();                                                // 重启：系统配置来自缓存，网页地址仍是本服务器
        TapWelcome();
        Wait(0.5f);
        Assert.Contains(page, Look());
    }

    [Fact]
    public void ActivityPage_MissingPage_ShowsTheLoadError()
    {
        SysConfig("missing.html");
        Start();
        TapWelcome();
        Wait(0.5f);
        string screen = Look();
        Assert.Contains("(not loaded)", screen);
        Assert.Contains("mErrorLabel [UILabel]  label \"404", screen);
    }
}
