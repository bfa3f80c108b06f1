using UnityEngine;
using Eb;

/// <summary>
/// 客户端应用：由 ClientRoot 创建，持有实体管理器、声音管理和静态配置表
/// </summary>
public class CClientApp
{
    static CClientApp instance;

    public CEntityMgr EntityMgr { get; private set; }
    public CSoundMgr SoundMgr { get; private set; }
    public GameDataManager GameDataManager { get; private set; }

    public static CClientApp get()
    {
        return instance;
    }

    // 加载配置表，注册实体工厂，创建根实体 EtNode（EtNode → EtApp → EtDataAnalysis/EtAccount/EtLaunch）
    public void create()
    {
        instance = this;
        SceneManager.del = null;
        EntityMgr = new CEntityMgr();
        SoundMgr = new CSoundMgr();
        GameDataManager = new GameDataManager();
        GameDataManager.LoadConfigData();

        CEntityFactory[] factories = {
            new CEtClientNodeFactory(), new CEtClientAppFactory(), new CEtClientAcountFactory(),
            new CEtClientLaunchFactory(), new CEtClientLoginFactory(), new CEtClientPlayerFactory(),
            new CEtClientBagMgrFactory(), new CEtClientLobbyFactory(), new CEtClientSmallMapFactory(),
            new CEtClientMainLineFactory(), new CEtClientSecondLineFactory(), new CEtClientStoryFactory(),
            new CEtClientDrawBoardFactory(), new CEtClientCommunityFactory(), new CEtClientPaymentFactory(),
            new CEtClientDataAnalysisFactory(), new CEtClientSocialAnalysisFactory(),
            new CEtClientInviteFriendsFactory(), new CEtClientLostCityFactory(), new CEtClientGuideFactory() };
        foreach (CEntityFactory factory in factories)
            EntityMgr.regEntityFactory(factory);

        EntityMgr.askCreateEntity(_eEtType.EtNode);
    }

    public void update(float elapsed_tm)
    {
        EntityMgr.update(elapsed_tm);
        SoundMgr.update();
    }

    // 播放通用音效表（CommonSound.xml）中的声音，返回长度（秒）
    public float PlayCommonMusic(string sound_id, _eSoundLayer layer = _eSoundLayer.LayerNormal)
    {
        return SoundMgr.playBackValue(GameDataManager.GetCommomSound(sound_id).Music, layer);
    }
}
