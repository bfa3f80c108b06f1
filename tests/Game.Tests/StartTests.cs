using Eb;

namespace Game.Tests;

public class StartTests : GameRun
{
    [Fact]
    public void Start_ShowsWelcomeViewWithBackgroundSound_AndBuildsEntityTree()
    {
        Start();

        string screen = Look();
        Assert.Contains("WelcomViewAnimationController(Clone) [WelcomViewAnimationController", screen);
        Assert.Contains("sound sound90", screen);
        CEntityMgr mgr = CClientApp.get().EntityMgr;
        foreach (var type in new[] { _eEtType.EtNode, _eEtType.EtApp, _eEtType.EtDataAnalysis, _eEtType.EtAccount, _eEtType.EtLaunch })
            Assert.NotNull(mgr.findFirstEntity(type));
        Assert.Null(mgr.findFirstEntity(_eEtType.EtLogin));
    }
}
