/*
 * Loads the game's XML config tables from the packaged Android assets folder and passes each
 * parsed list to the singleton table that owns that data. LoadConfigData runs the loaders once in
 * a fixed sequence. Each loader sets the shared static XMLDataLoader.Path to its subfolder and
 * then calls DataLoader with a bare file name, so those two steps must stay together and in that
 * order. Common sounds go into a private dictionary that GetCommomSound reads. The story config is
 * started as a coroutine, so it may finish after LoadConfigData returns.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 游戏数据管理。
/// 负责配表数据的加载及获取。
/// </summary>
public class GameDataManager
{
    //字库数据路径
    private string m_DataPath;

    #region 字集数据
    /// <summary>
    /// 字集资源相关配置
    /// </summary>
    public void LoadWordResourConfig(){
        // Path is static and shared by every loader, so it has to be set right before the
        // DataLoader call; otherwise this table would read from the folder the previous loader
        // left behind.
        XMLDataLoader.Path = GetPath() + "/CollectionConfig/";
        WordResouceConfig.Instance.loadData(XMLDataLoader.DataLoader<WordResouceData>("WordResourConfig"));
    }
    #endregion

    #region 打怪闯关数据
    /// <summary>
    /// 玩家等级设置表
    /// </summary>
    private void LoadLeveSettingConfig()
    {
        // With GetPath() as the base, this reads "<base>/LostCity/LevelSettingConfig.xml", because
        // DataLoader appends the file name and ".xml" to Path.
        XMLDataLoader.Path = GetPath() + "/LostCity/";
        LevelUpConfig.Instance.loadData(XMLDataLoader.DataLoader<LevelSetting>("LevelSettingConfig"));
    }
    /// <summary>
    /// 关卡数据表，玩家打怪闯关信息
    /// </summary>
    private void LoadLostCityLevelConfig()
    {
        XMLDataLoader.Path = GetPath() + "/LostCity/";
        LostCityLevelConfig.Instance.loadData(XMLDataLoader.DataLoader<LostCityLevelData>("LostCityLevelConfig"));
    }
    #endregion
    #region 多语言
    private void LoadSystemLanguageConfig()
    {
        XMLDataLoader.Path = GetPath() + "/SystemConfig/";
        SystemLanguageConfig.Instance.loadData(XMLDataLoader.DataLoader<SystemLanguageData>("SystemLanguageConfig"));
    }
    #endregion
    
    #region 字集相关数据
    /// <summary>
    /// (测词 组词 猜字)游戏字集
    /// </summary>
    private void LoadGameWordConfig()
    {
        XMLDataLoader.Path = GetPath() +"/MainLineConfig/Game/";
        GameWordConfig.Instance.loadData(XMLDataLoader.DataLoader<GameWordConfigData>("GameWordConfig"));
    }
    /// <summary>
    /// 故事集数据
    /// </summary>
    private void LoadStorysConfig()
    {
        //這裡的配置檔案暫時沒用 最新解決方案是使用json
        ClientRoot.get().StartCoroutine(BooksManager.LoadOrDownloadConfig());
    }
    /// <summary>
    /// 字卡配置
    /// </summary>
    private void LoadZiCardConfig()
    {
        XMLDataLoader.Path = GetPath() + "/CollectionConfig/";
        ZiCard.Instance.loadData(XMLDataLoader.DataLoader<WordCardData>("ZiCardConfig"));
    }

    /// <summary>
    /// 打怪的弹幕字图集
    /// </summary>
    public void LoadPKAtlaPath()
    {
        XMLDataLoader.Path = GetPath() + "/LostCity/";
        BuildPKBundleConfig.Instance.loadData(XMLDataLoader.DataLoader<BuildPKPathData>("BuildPKBundleConfig"));
    }

    /// <summary>
    /// 角色卡片
    /// </summary>
    private void LoadRoleCardConfig()
    {
        XMLDataLoader.Path = GetPath() + "/CollectionConfig/";
        RoleCard.Instance.loadData(XMLDataLoader.DataLoader<RoleCardData>("RoleCardConfig"));
    }
    #endregion

    #region 主线数据

    /// <summary>
    /// 主线小地图配置
    /// </summary>
    private void LoadMainLineSmallMapConfig()
    {
        XMLDataLoader.Path = GetPath() + "/MainLineConfig/";
        MainLineSmallMap.Instance.loadData(XMLDataLoader.DataLoader<MainLineSmallMapItemData>("MainLineSmallMapConfig"));
    }

    /// <summary>
    /// 主线大地图配置
    /// </summary>
    private void LoadMainLineBigMapConfig()
    {
        XMLDataLoader.Path = GetPath() + "/MainLineConfig/";
        MainLineBigMapConfig.Instance.loadData(XMLDataLoader.DataLoader<BigMapItemData>("MainLineBigMapConfig"));
    }

    /// <summary>
    /// 主线关卡数据配置
    /// </summary>
    private void LoadMainLineChapterConfig()
    {
        XMLDataLoader.Path = GetPath() + "/MainLineConfig/";
        MainLineChapter.Instance.loadData(XMLDataLoader.DataLoader<MainLineChapterData>("MainLineChapterConfig"));
    }

    /// <summary>
    /// 甲骨文信息
    /// </summary>
    private void LoadOracleInfoConfig()
    {
        XMLDataLoader.Path = GetPath() + "/CollectionConfig/";
        Oracle.Instance.loadData(XMLDataLoader.DataLoader<OracleData>("OracleConfig"));
    }
    /// <summary>
    /// 章节对话数据
    /// </summary>
    public void LoadDataDialogData(int p_chapterId) 
    {
        XMLDataLoader.Path = GetPath() + "/Dialogue/";
		// Not called by LoadConfigData; it loads one chapter on demand. For example, p_chapterId 3
		// reads "<base>/Dialogue/Chapter_3.xml".
		DialogueItem.get().loadData(XMLDataLoader.DataLoader<DialogueData>("Chapter_" + p_chapterId));
    }
    /// <summary>
    /// 加载通用音频
    /// </summary>
    private void LoadCommomSound()
    {
        XMLDataLoader.Path = GetPath() + "/SystemConfig/";
        // The dictionary is reused across reloads. Clearing it keeps a second load from hitting
        // duplicate keys left from the first.
        if (commonSoundDic == null)
        {
            commonSoundDic = new Dictionary<string, DialogueData>();
        }
        else
        {
            commonSoundDic.Clear();
        }
        List<DialogueData> list = XMLDataLoader.DataLoader<DialogueData>("CommonSound");

        foreach (DialogueData DD in list)
        {
            // Dictionary.Add throws if two entries share an ID, which stops filling partway
            // through the list.
            commonSoundDic.Add(DD.ID, DD);
        }
        // The list is only needed to fill the dictionary and is dropped afterwards.
        list.Clear();
        list = null;
    }

    /// <summary>
    /// 读取Androie 里的配表
    /// </summary>
    /// <returns></returns>
    public string GetPath()
    {
        string filePath = Application.streamingAssetsPath;
        // This assignment replaces the streamingAssetsPath value, so the method always returns the
        // jar URL built from dataPath. That is the APK form WWW uses to read files under assets.
        filePath = "jar:file://" + Application.dataPath + "!/assets";
        return filePath;
    }
    private Dictionary<string, DialogueData> commonSoundDic;
    /// <summary>
    /// 获取通用音效
    /// </summary>
    /// <returns></returns>
    public DialogueData GetCommomSound(string p_id)
    {
        DialogueData data;
        // Requires LoadCommomSound to have run first; before then commonSoundDic is null and
        // TryGetValue throws.
        if (commonSoundDic.TryGetValue(p_id,out data))
        {
            return data;
        }
        // On a miss the error is logged and the default DialogueData is returned. DataLoader only
        // accepts structs, so this is a zero-valued struct and callers reading .Music get its
        // default.
        Debug.LogError("通用音效中不存在当前的ID->" + p_id);
        return data;
    }
    #endregion

    /// <summary>
    /// 加载静态配置表
    /// </summary>
    public void LoadConfigData()
    {

        string url = "jar:file://" + Application.dataPath + "!/assets/" + "test.txt";
        ///首先是需要去加载静态数据。
        LoadCommomSound();//系统音效
        //各个游戏相关数据
        LoadMainLineChapterConfig();//主线关卡数据
        LoadMainLineSmallMapConfig();//主线小地图相关数据
        LoadMainLineBigMapConfig();//主线大地图

        LoadZiCardConfig();
        LoadWordResourConfig();
        LoadRoleCardConfig();
        // Starts a coroutine on ClientRoot and returns at once, so the story data is not ready
        // when this method returns.
        LoadStorysConfig();
        LoadOracleInfoConfig();
        LoadGameWordConfig();
        LoadSystemLanguageConfig();
        LoadLostCityLevelConfig();
        LoadLeveSettingConfig();
        LoadPKAtlaPath();
    }

    public void CreateCapterConfigData()
    { 
        
    }
}
