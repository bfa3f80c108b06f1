using System.Text.Json.Nodes;
using UnityEngine;

namespace Game.Tests;

public class CardsAndPKTests : GameRun
{
    string AccountsFile => Path.Combine(Data, "server", "accounts.json");

    // 登录进大厅，等大厅按钮的碰撞器打开
    void ToLobby()
    {
        TapWelcome();
        Wait(1.5f);
    }

    // 账号在服务器上的进度（如章节完成后上传的那样），下次启动时登录读到
    void SetAccount(params string[] pairs)
    {
        var root = JsonNode.Parse(File.ReadAllText(AccountsFile))!;
        var data = root["Accounts"]![PlayerPrefs.GetString("AccountUserName")]!["Data"]!;
        for (int i = 0; i < pairs.Length; i += 2) data[pairs[i]] = pairs[i + 1];
        File.WriteAllText(AccountsFile, root.ToJsonString());
    }

    // 空白预制体的列表是空的: 用到其中元素的代码抛出异常，宿主像 Unity 一样记下它接着运行
    static void Host(Action a)
    {
        try { a(); } catch (ArgumentOutOfRangeException e) { Debug.LogException(e); }
    }

    // 新账号，引导战已打过（游戏在 PlayerPrefs 里记下）；服务器上的进度如给出的；重新启动后进 PK 地图
    void ToPKMapAfterGuide(params string[] account)
    {
        Start();
        ToLobby();
        SetAccount(account);
        PlayerPrefs.SetInt(PlayerPrefs.GetString("AccountUserName") + "NeedGuidePK", 0);
        Start();
        ToLobby();
        Click("LostCityButton");
        Wait(1f);
    }

    static void Post(int id, params object[] param)
    {
        Host(() => UIMgr.Single().postMsg(id, new List<object>(param)));
        Wait(0.5f);
    }

    static int Children(string path) => PlayerLoop.FindActive(path).transform.childCount;

    // 点 PK 地图的一关（post 36 代替 UIPKSmallMap 的关卡按钮）；要下载资源时，下载完再 post 36 代替加载界面的确认按钮
    static void PlayLevel(int level)
    {
        Post(36, level, (int)MainLineSmallMap.Instance.GetPKLevelInfo(1)[level - 1].status);
        if (PlayerLoop.FindActive("UILoading(Clone)") == null) return;
        Wait(3f);
        Post(36, level, (int)MainLineSmallMap.Instance.GetPKLevelInfo(1)[level - 1].status);
    }

    [Fact]
    public void CardBag_EmptyOnNewAccount_ChapterCardsOracleAndRoleCardsAfterChapterOne_CardOpensDetail()
    {
        Start();
        ToLobby();
        Click("oldMonkeyButton");
        Wait(0.5f);
        Assert.Equal(0, Children("UICardWord(Clone)/grid"));
        Post(13, 16);       // 甲骨文页签
        Assert.Equal(0, Children("UICardWord(Clone)/grid"));
        Click("girlButton");
        Wait(0.5f);
        Assert.Equal(0, Children("UICardPerson(Clone)/grid"));

        SetAccount("latestCompleteChapter", "1", "renCard", "2,1");
        Start();
        ToLobby();
        Click("oldMonkeyButton");
        Wait(0.5f);
        Assert.Equal(6, Children("UICardWord(Clone)/grid"));
        Click("UICardWord(Clone)/grid/石");
        Wait(0.2f);
        string look = Look();
        Assert.Contains("UICardDes(Clone)", look);
        Assert.Contains("label \"石头\"", look);

        Post(13, 16);
        Assert.Equal(1, Children("UICardWord(Clone)/grid"));
        Assert.Contains("label \"wáng\"", Look());

        Click("girlButton");
        Wait(0.5f);
        Click("UICardPerson(Clone)/grid/老猴");
        Wait(0.2f);
        Assert.Contains("UIPersonDetailCard(Clone)", Look());
        Assert.Contains("label \"猴群长老\"", Look());
    }

    // 对战界面 UIMatch 的标题特效两侧 mTitleEffect、英雄位 mHeros 是预制体的列表内容（空白占位没有），
    // 场地动画结束时出题前就用到它们：对战止于开场
    [Fact]
    public void HanziPK_MapOpensFromLobby_LevelOneOpensTheBattle()
    {
        ToPKMapAfterGuide("latestCompleteChapter", "2");
        Assert.Contains("UIPKMap(Clone)", Look());
        Assert.Equal(MainLineSmallMapItemStatus.Active, MainLineSmallMap.Instance.GetPKLevelInfo(1)[0].status);
        PlayLevel(1);
        Assert.Contains("UIMatch(Clone)", Look());
        Assert.DoesNotContain("UIPKMap(Clone)", Look());
    }

    [Fact]
    public void NewPlayerGuide_StepsOnLobbyAndPKMap_GuideBattleOpensWithoutClose()
    {
        Start();
        ToLobby();
        var guide = (CEtClientGuide)CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtGuide);
        Assert.Equal(3, guide.mGuideQueue.Count);
        Click("rightButton");   // 介绍页之后选角色卡，然后大厅的引导
        Wait(1f);
        Click("WuKong");
        Wait(0.5f);
        Assert.Equal(2, guide.mGuideQueue.Count);                  // a: 大厅

        Click("LostCityButton");
        Wait(1f);
        Assert.Equal(1, guide.mGuideQueue.Count);                  // b: PK 地图
        Assert.Equal(MainLineSmallMapItemStatus.Active, MainLineSmallMap.Instance.GetPKLevelInfo(1)[0].status);

        PlayLevel(1);      // 引导战: 还没完成主线章节也能打第1关，不能关闭
        Assert.Contains("mCloseBtn (inactive)", Look());
    }

    [Fact]
    public void PKGates_MainLineChapter_PreviousLevel_PaywallPromptsPayAndDoesNotStart()
    {
        ToPKMapAfterGuide("latestCompleteChapter", "5", "lan_stages_complete", "2");

        PlayLevel(6);
        Assert.Contains("需要通过主线的当前章节才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(4);
        Assert.Contains("需通过前一章才能玩此章节", Look());
        Click("confimBtn");
        PlayLevel(3);      // PKPayChapterID 3: 未付费
        Assert.Contains("汉字pk需要付费30元", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
        Click("confimBtn");
        Wait(0.5f);
        Assert.Contains("UIFamilyControl(Clone)", Look());
        Assert.DoesNotContain("UIPKMap(Clone)", Look());
        Assert.DoesNotContain("UIMatch(Clone)", Look());
    }
}
