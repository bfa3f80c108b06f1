using UnityEngine;

/// <summary>
/// 把玩家进度写入 PlayerPrefs (这些键在别处只被读取)
/// </summary>
public class PlayerPreferManager
{
    private static PlayerPreferManager instance;

    public static PlayerPreferManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PlayerPreferManager();
            }
            return instance;
        }
    }

    public void SavePlayerPreferInfo()
    {
        if (string.IsNullOrEmpty(PlayerData.uid))
        {
            return;
        }
        PlayerPrefs.SetInt(PlayerData.uid + "_latestCompleteChapter", PlayerData.latestCompleteChapter);
        if (PlayerData.curPlayChapterIndex > 0)
        {
            PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapterWordNum" + PlayerData.curPlayChapterIndex, PlayerData.curChapterWordCardNum);
        }
        PlayerPrefs.SetString(PlayerData.uid + "_roleCard", BagData.GetRoleCard());
    }

    /// <summary>
    /// 重新注册前清掉上一个账号的比武数据(内存中的英雄背包与本地缓存)
    /// </summary>
    public void DeleteLocalPKData()
    {
        if (!string.IsNullOrEmpty(PlayerData.uid))
        {
            PlayerPrefs.SetString(PlayerData.uid + "_sixHeros", string.Empty);
            PlayerPrefs.SetString(PlayerData.uid + "_bagHeros", string.Empty);
            PlayerPrefs.SetString(PlayerData.uid + "_roleCard", string.Empty);
        }
        BagHeroData.dicSixHeros.Clear();
        BagHeroData.dicAllHeros.Clear();
        PlayerData.pkLevel = 0;
        PlayerData.pkBeforeAddLevel = 0;
        PlayerData.curGrade = 1;
        PlayerData.curExp = 0;
    }
}
