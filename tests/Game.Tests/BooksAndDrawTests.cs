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

    static Book.StoryStatus BookOne => BooksManager.dictStoryBooks["1"].status;

    // 书架预制体的内容: 返回按钮（代码按名字 "Back" 认它）和绘本图标（按绘本 Id 命名）; 点图标直接读那本书
    [Fact]
    public void StoryBook_ShelfFromLobby_BookOneTurnsPages_BackButtonsReturn()
    {
        BooksManager.dictStoryBooks.Clear();    // 新进程
        Start();
        Prefab("UIBookShelf", "backBtn=Back", "storysSmallIcon=1,2");
        ToLobby();
        Click("reXueMonkeyButton");
        Wait(0.5f);
        Assert.Contains("UIBookShelf(Clone)", Look());
        Assert.Equal(Book.StoryStatus.Locked, BookOne);         // 锁着: 代码点开时不看它（PrepareRead 不读 status）

        Click("1");
        Assert.Contains("Story1_Page0(Clone) [UIStorysPage, AudioSource]", Look());
        Assert.DoesNotContain("UIBookShelf(Clone)", Look());
        Click("NextBtn");
        Click("NextBtn");
        Assert.Contains("Story1_Page2(Clone)", Look());
        Assert.Contains("label \"2 / 3\"", Look());
        Click("PreBtn");
        Assert.Contains("Story1_Page1(Clone)", Look());
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerData.uid + "Storys1"));     // 书签
        Click("NextBtn");
        Click("NextBtn");                   // 片尾是绘本自己的，不是章节的结算
        string screen = Look();
        Assert.Contains("StoryCredit(Clone) [UIStorysPage", screen);
        Assert.DoesNotContain("UICredit(Clone)", screen);
        Assert.DoesNotContain("UIToday(Clone)", screen);

        Click("BackBtn");
        Assert.Contains("UIBookShelf(Clone)", Look());
        Assert.DoesNotContain("UIStorys(Clone)", Look());
        Click("Back");
        Wait(0.5f);
        Assert.Contains("UILobby(Clone)", Look());
        Assert.DoesNotContain("UIBookShelf(Clone)", Look());
    }

    // 锁按学完的章节（第一章的绘本是 1）和付费档位解开: 全部档位（curPayID 2、10、≥24）开所有绘本, 只买了章节（12）的不开
    [Fact]
    public void StoryBook_Locks_OpenByChapterDoneOrAllBooksTier_NotByChapterPurchase()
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

        Server.RecordPayment(uid, 12);
        string accounts = ServerFile("accounts.json");          // 服务器上的进度：学完第一章
        File.WriteAllText(accounts, File.ReadAllText(accounts).Replace("\"latestCompleteChapter\":\"0\"", "\"latestCompleteChapter\":\"1\""));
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
