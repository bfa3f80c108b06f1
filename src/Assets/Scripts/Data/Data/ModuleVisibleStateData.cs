/*
 * Keeps a lazily created shared holder of feature switches and pay settings, plus a table of
 * expected MD5 hashes per config file name. Add_MD5_Data fills the table, and CheckMD5File later
 * compares a file's computed hash against it. The constructor is public, so other instances can
 * exist, but Instance always returns the shared one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class ModuleVisibleStateData
{
    static ModuleVisibleStateData m_Instance;
    /// <summary>
    /// 是否打开邀请
    /// </summary>
    public bool InvitationCodeState;

    /// <summary>
    /// 评价状态
    /// </summary>
    public bool PingJiaState;


    public int ShowLiuYiFestivalTimes = 10;

    /// <summary>
    /// 分享状态
    /// </summary>
    public bool FenXiangState;


    /// <summary>
    /// 换存状态
    /// </summary>
    public bool HuanCunState;


    /// <summary>
    /// 恢复购买状态
    /// </summary>
    public bool HuiFuGouMai;


    /// <summary>
    /// 贪玩游戏显示的关卡
    /// </summary>
    public int PKOpenChapter;

    /// <summary>
    /// 是否播放节日音效
    /// </summary>
    public bool IsPlayFestival;


    /// <summary>
    /// 是否展示活动
    /// </summary>
    public bool IsShowActivity;

    /// <summary>
    /// 是否自动弹出活动弹框
    /// </summary>
    public bool IsAutoShowActivity;

    /// <summary>
    /// 展示活动网络地址链接
    /// </summary>
    public string mWebUrl = string.Empty;

    /// <summary>
    /// 贪玩游戏收费章节
    /// </summary>
    public int PKPayChapterID;


    /// <summary>
    /// 商城出现的不同支付档次的到那张图
    /// </summary>
    public Dictionary<int, int> PayChapter = new Dictionary<int, int>();

    /// <summary>
    /// 支付金额
    /// </summary>
    public int PayPrice;

    /// <summary>
    /// 玩家等待多少秒支付
    /// </summary>
    public int WaitSec;


    /// <summary>
    /// 是否需要进行游戏指引
    /// </summary>
    public bool IsNeedGuidePK;



    /// <summary>
    /// Maps trimmed config file names to trimmed expected MD5 strings; a file with no entry passes
    /// the check.
    /// </summary>
    Dictionary<string, string> ConfigFileMD5Dic = new Dictionary<string, string>();


    public ModuleVisibleStateData()
    {

    }


    public static ModuleVisibleStateData Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new ModuleVisibleStateData();
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// The first value added for a pay id wins; later values for the same key are ignored.
    /// </summary>
    public void Add_PayChater_Data(int key, int value)
    {
        int _value;

        if (!PayChapter.TryGetValue(key, out _value))
        {
            PayChapter.Add(key, value);
        }
    }

    /// <summary>
    /// The first hash added for a name wins. Both name and hash are trimmed so stray spaces do not
    /// break the lookup or the comparison.
    /// </summary>
    public void Add_MD5_Data(string name, string _MD5_str)
    {
        string _value;
        if (!ConfigFileMD5Dic.TryGetValue(name.Trim(), out _value))
        {
            ConfigFileMD5Dic.Add(name.Trim(), _MD5_str.Trim());
        }
    }
    /// <summary>
    /// Takes the text after the last directory separator as the file name. For example,
    /// "Config/Oracle.xml" gives "Oracle.xml", and a path with no separator is used whole. Files
    /// without an entry return true. Otherwise both hashes are upper-cased, so letter case in the
    /// stored hash does not matter.
    /// </summary>
    public bool CheckMD5File(string filePath)
    {
        string _configFileName = filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
        string _configFileMD5Value = null;
        ConfigFileMD5Dic.TryGetValue(_configFileName.Trim(), out _configFileMD5Value);

        if (_configFileMD5Value == null)
        {
            return true;
        }

        string _fileMD5 = FileMgr.GetMD5HashFromFile(filePath).ToUpper();
        _configFileMD5Value = _configFileMD5Value.ToUpper();


        if (_fileMD5 == _configFileMD5Value)
        {
            return true;
        }

        return false;
    }

}
