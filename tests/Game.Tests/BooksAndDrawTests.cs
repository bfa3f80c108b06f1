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

    // 书架上的绘本图标是预制体的内容（书架在 Start 中接上点击）：宿主在打开的书架里放入带这本书图标的一组
    static void OpenBookOnShelf(string bookId)
    {
        Click("reXueMonkeyButton");
        Wait(0.5f);
        Assert.Contains("UIBookShelf(Clone)", Look());
        PlayerLoop.Open("UIBookShelf(Clone)/UIBookShelf", new Dictionary<string, string> { ["storysSmallIcon"] = bookId + "," });
        Wait(0.1f);
        Click(bookId);
    }

    [Fact]
    public void StoryBook_LockedUntilChapterOne_TurnsPages_BookmarkSurvivesRestart()
    {
        BooksManager.dictStoryBooks.Clear();    // 新进程
        Start();
        ToLobby();
        OpenBookOnShelf("1");
        Assert.Contains("UIBookShelf(Clone)", Look());          // 未付费、未学完第一章：锁着
        Assert.DoesNotContain("UIStorys(Clone)", Look());

        // 服务器上的进度：学完第一章（第一章的绘本是 1）
        string accounts = ServerFile("accounts.json");
        File.WriteAllText(accounts, File.ReadAllText(accounts).Replace("\"latestCompleteChapter\":\"0\"", "\"latestCompleteChapter\":\"1\""));
        Start();
        ToLobby();
        OpenBookOnShelf("1");
        Assert.Contains("Story1_Page0(Clone) [UIStorysPage, AudioSource]", Look());
        Click("NextBtn");
        Assert.Contains("Story1_Page1(Clone) [UIStorysPage, AudioSource]", Look());
        Click("RepeatBtn");                                     // 重读本页（页的声音是预制体里的 AudioSource）
        Assert.Contains("label \"1 / 3\"", Look());
        Click("PreBtn");
        Assert.Contains("Story1_Page0(Clone)", Look());
        Click("NextBtn");
        Click("NextBtn");
        Assert.Contains("label \"2 / 3\"", Look());
        Assert.Equal(2, PlayerPrefs.GetInt(PlayerData.uid + "Storys1"));

        Start();
        ToLobby();
        OpenBookOnShelf("1");
        Assert.Contains("WelcomeBack(Clone)", Look());
        Click("ContinueBtn");
        Assert.Contains("Story1_Page2(Clone)", Look());
        Assert.Contains("label \"2 / 3\"", Look());
        Click("NextBtn");                                       // 片尾
        Assert.Contains("Credit(Clone)", Look());
        Click("BackBtn");
        Wait(0.5f);
        Assert.Contains("UIBookShelf(Clone)", Look());
        Assert.DoesNotContain("UIStorys(Clone)", Look());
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
        OpenBookOnShelf("1");
        Assert.DoesNotContain("UIStorys(Clone)", Look());

        Server.RecordPayment(uid, 2);
        BooksManager.dictStoryBooks.Clear();
        Start();
        ToLobby();
        OpenBookOnShelf("1");
        Assert.Contains("Story1_Page0(Clone)", Look());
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
