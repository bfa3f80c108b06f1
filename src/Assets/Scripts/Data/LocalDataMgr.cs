using UnityEngine;

/// <summary>
/// 本机保存的玩家设置: 每日章节次数, 购买类型(IOS), 卡包提示, 玩家信息文件
/// </summary>
public class LocalDataMgr
{
    private const string PlayerInfoFile = "PlayerInfo.json";

    private static LocalDataMgr instance;

    public static LocalDataMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalDataMgr();
            }
            return instance;
        }
    }

    /// <summary>
    /// 背景音乐音量
    /// </summary>
    public float MusicVolume = 1f;

    public void SetMusicVolume(float volume)
    {
        MusicVolume = volume;
    }

    #region 每日阅读章节
    public void ResetTodayReadChapterTimes()
    {
        PlayerPrefs.SetInt(PlayerData.uid + "_TodayReadTimes", 0);
    }

    public int GetTodayReadChapterTimes()
    {
        return PlayerPrefs.GetInt(PlayerData.uid + "_TodayReadTimes", 0);
    }

    public void AddTodayReadChapterTimes()
    {
        PlayerPrefs.SetInt(PlayerData.uid + "_TodayReadTimes", GetTodayReadChapterTimes() + 1);
    }

    /// <summary>
    /// 家长设置的每天可读章节数(1或2)
    /// </summary>
    public int ReadChapterCountEveryDay
    {
        get { return PlayerPrefs.GetInt(PlayerData.uid + "_ReadCountEveryDay", 1); }
    }

    public void SetReadChapterCountEveryDay(int count)
    {
        PlayerPrefs.SetInt(PlayerData.uid + "_ReadCountEveryDay", count);
    }
    #endregion

    #region IOS购买类型
    public void SaveVipType(string product_id)
    {
        PlayerPrefs.SetString(PlayerData.uid + "_VipType", product_id);
    }

    public int GetVIPType()
    {
        string product_id = PlayerPrefs.GetString(PlayerData.uid + "_VipType", string.Empty);
        return string.IsNullOrEmpty(product_id) ? 0 : UiHelper.PaymentSwitcher(product_id);
    }
    #endregion

    #region 卡包"新"标记
    public int NextOpenWordCardChapterId
    {
        get { return PlayerPrefs.GetInt(PlayerData.uid + "_NextOpenWordCardChapterId", 0); }
        set { PlayerPrefs.SetInt(PlayerData.uid + "_NextOpenWordCardChapterId", value); }
    }

    public int NextOpenRoleCardChapterId
    {
        get { return PlayerPrefs.GetInt(PlayerData.uid + "_NextOpenRoleCardChapterId", 0); }
        set { PlayerPrefs.SetInt(PlayerData.uid + "_NextOpenRoleCardChapterId", value); }
    }
    #endregion

    #region 玩家信息文件(离线模式读取)
    public void SavePlayerInfo(string json)
    {
        FileMgr.WriteFile(UITools.GetLocalFilePath(), PlayerInfoFile, json);
    }

    public string GetPlayerInfo()
    {
        string path = UITools.GetLocalFilePath();
        if (FileMgr.CheckFileIsExit(path + PlayerInfoFile))
        {
            return FileMgr.ReadFile(path, PlayerInfoFile);
        }
        return string.Empty;
    }
    #endregion
}
