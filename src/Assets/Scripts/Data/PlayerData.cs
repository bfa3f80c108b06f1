/*
 * Keeps the signed-in player's profile and progress in static fields that the whole game shares.
 * These fields are filled either from a server JSON reply in CachedOrUploadClientData or from a
 * locally saved JSON snapshot in GetPlayerInfoFromLocal. The server path copies each key that is
 * present and merges chapter progress with PlayerPrefs. It then pushes card and hero lists into
 * BagData and BagHeroData, saves preferences, starts an upload and writes a snapshot built by
 * playerInfo. The daily checks compare the server date in uploadDataServerDate with dates kept in
 * PlayerPrefs under keys prefixed by uid, so uid has to be set before those calls.
 */
using UnityEngine;
using System;
using System.Text;
using Object = UnityEngine.Object;
using LitJson;

/// <summary>
/// 玩家数据
/// </summary>
public class PlayerData
{

    public static int level;
    public static int experience;

    public static int curPayID = 1;

    /// <summary>
    /// 苹果GameCenterID，目的是用来标识是否为不同用户
    /// </summary>
    public static string IosGameCenterID = string.Empty;
    
    public static string uid = string.Empty;
    public static string password = string.Empty;
    public static string p_uid = string.Empty;
    public static string platform_id = string.Empty;

    public static bool isTestUser = false;

    /// <summary>
    /// 当前展示卡牌ID
    /// </summary>
    public static string representCardId = string.Empty;
    /// <summary>
    /// 玩家昵称
    /// </summary>
    public static string nickName = string.Empty;
    /// <summary>
    /// 玩家头像
    /// </summary>
    public static string headIcon = string.Empty;
    /// <summary>
    /// 免费关卡数
    /// </summary>
    public static int freeChapter = 7;
    /// <summary>
    /// 活动id
    /// </summary>
    public static int curRoundIndex = 1;

    /// <summary>
    /// 下载数据的服务器时间
    /// </summary>
    private static string mUploadDataServerDate;

    /// <summary>
    /// Setting this property has a side effect. A non-empty value is compared by calendar day with
    /// the stamp stored under uid + "Time", and if the year, month or day differs, today's
    /// read-chapter count is reset. Time of day is ignored, so two stamps on the same day never
    /// trigger a reset. A value that fails to parse, including null, throws inside the try, is
    /// logged, and is still stored.
    /// </summary>
    public static string uploadDataServerDate
    {
        get { return mUploadDataServerDate; }
        set
        {
            mUploadDataServerDate = value;
            try
            {
                if (mUploadDataServerDate != string.Empty)
                {
                    // If SetTodayPlay has never run for this account, the fixed default is used,
                    // so any later server date counts as a new day and the count is reset.
                    string date_str = PlayerPrefs.GetString(uid + "Time", "2015-01-01");
                    DateTime old_date = DateTime.Parse(date_str);
                    DateTime date = DateTime.Parse(mUploadDataServerDate);
                    //对比时间，是否是同一天
                    if (date.Year != old_date.Year || date.Month != old_date.Month || date.Day != old_date.Day)
                    {
                        LocalDataMgr.Instance.ResetTodayReadChapterTimes();
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
        }
    }

    /// <summary>
    /// 当前活动章节id
    /// </summary>
    public static int curActiveChapterIndex = -1;

    /// <summary>
    /// 当前玩到的章节
    /// </summary>
    public static int latestCompleteChapter = 0;

    private static int mCurPlayChapterIndex;

    public static int curPlayChapterIndex
    {
        get
        {
            return mCurPlayChapterIndex;
        }
        set
        {
            mCurPlayChapterIndex = value;
        }
    }

    public static int mCurPlayChapterOrderIndex;

    /// <summary>
    /// 玩家登录key
    /// </summary>
    public static string loginKey = string.Empty;

    /// <summary>
    /// 读取玩家对应的邀请码id
    /// </summary>
    public static int inviteCodeID = 7;

    /// <summary>
    /// 玩家是否被邀请过
    /// </summary>
    public static bool IsInvitedByOther = false;
    public static string yaoQingMaCode;

    /// <summary>
    /// 是否关注了微信公众平台
    /// </summary>
    public static bool IsFollowWeChat = false;

    /// <summary>
    /// Holds the last result computed by IsNeedGuide as 0 or non-zero; it is only written there.
    /// </summary>
    public static int mIsNeedGuide = 1;

    /// <summary>
    /// 是否需要新手引导
    /// </summary>
    /// <returns></returns>
    public static bool IsNeedGuide()
    {
        // Module visibility state supplies the default, and a per-account PlayerPrefs value
        // replaces it once the key exists. Any non-zero value means the guide is needed.
        int t = Convert.ToInt32(ModuleVisibleStateData.Instance.IsNeedGuidePK);

        if (PlayerPrefs.HasKey(uid + "NeedGuidePK"))
        {
            t = PlayerPrefs.GetInt(uid + "NeedGuidePK");
        }

        mIsNeedGuide = t;

        return Convert.ToBoolean(t);
    }

    public static int totalLevel = 100;

    /// <summary>
    /// 当前可以玩到的势力等级数
    /// </summary>
    public static int pkLevel = 0;
    /// <summary>
    /// 曾经达到过的势力数
    /// </summary>
    public static int pkBeforeAddLevel = 0;

    /// <summary>
    /// 当前正在玩的比武关卡ID
    /// </summary>
    public static int curPlayLevelID = 1;

    /// <summary>
    /// 当前最新开启的势力
    /// </summary>
    public static int curActivePkChapter = 1;

    /// <summary>
    /// 当前段位
    /// </summary>
    public static int curGrade = 1;

    /// <summary>
    /// 当前经验值
    /// </summary>
    public static int curExp = 0;


    public static bool hadPayPK;

    /// <summary>
    /// 当前最新幅字卡牌数
    /// </summary>
    public static int curChapterWordCardNum = 0;

    public static MainLineSmallMapItem curClickChapter;

    /// <summary>
    /// Clears the login-related fields back to their start values. curPayID goes to 0, while its
    /// field initializer is 1. password, p_uid, inviteCodeID, hadPayPK and the chapter-order fields
    /// keep their values. The date is cleared through the property setter, which skips its day
    /// check on an empty string.
    /// </summary>
    public static void Reset()
    {
        uid = string.Empty;
        isTestUser = false;
        representCardId = string.Empty;
        nickName = string.Empty;
        headIcon = string.Empty;

        curPayID = 0;

        freeChapter = 7;

        curRoundIndex = 1;

        // Empty makes IsTodayPlay and IsTodayPlayPK return false and makes the Set methods record
        // nothing until a new server time arrives.
        uploadDataServerDate = string.Empty;

        curActiveChapterIndex = -1;

        latestCompleteChapter = 0;

        loginKey = string.Empty;
        totalLevel = 100;
        pkLevel = 0;
        pkBeforeAddLevel = 0;
        curPlayLevelID = 1;
        curActivePkChapter = 1;
        curGrade = 1;
        curExp = 0;
    }

    /// <summary>
    /// 是否今天已经玩过此章节
    /// </summary>
    /// <returns></returns>
    public static bool IsTodayPlay()
    {
        // Returns true only when a server date is known and the per-account "Time" stamp falls on
        // the same calendar day. For example, a stamp from earlier today and a server time from
        // this evening give true. A missing stamp gives false.
        bool bResult = false;
        //读取本地存储数据
        if (uploadDataServerDate != string.Empty)
        {
            DateTime date = DateTime.Parse(uploadDataServerDate);

            if (string.IsNullOrEmpty(PlayerPrefs.GetString(uid + "Time")))
            {
                bResult = false;
            }
            else
            {
                //读取本地存储数据
                DateTime lock_time = DateTime.Parse(PlayerPrefs.GetString(uid + "Time").ToString());

                //对比时间，是否是同一天
                if (date.Year != lock_time.Year || date.Month != lock_time.Month || date.Day != lock_time.Day)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
            }
        }
        int v = LocalDataMgr.Instance.GetTodayReadChapterTimes();

        return bResult;
    }

    /// <summary>
    /// 设置今天已经玩过此章节
    /// </summary>
    public static void SetTodayPlay()
    {
        // The server date, not the device clock, is stored as the stamp. Without a server date,
        // nothing is recorded and the read count is not increased.
        if (uploadDataServerDate != string.Empty)
        {
            PlayerPrefs.SetString(uid + "Time", uploadDataServerDate);

            LocalDataMgr.Instance.AddTodayReadChapterTimes();
        }
    }

    /// <summary>
    /// 是否今天已经玩过比武
    /// </summary>
    /// <returns></returns>
    public static bool IsTodayPlayPK()
    {
        // Same same-day test as IsTodayPlay, but against the separate "PKTime" key, so playing a
        // chapter and playing PK are tracked independently.
        bool bResult = false;
        //读取本地存储数据
        if (uploadDataServerDate != string.Empty)
        {
            DateTime date = DateTime.Parse(uploadDataServerDate);

            string s = PlayerPrefs.GetString(uid + "PKTime").ToString();

            if (string.IsNullOrEmpty(s))
            {
                bResult = false;
            }
            else
            {
                //读取本地存储数据
                DateTime lock_time = DateTime.Parse(s);

                //对比时间，是否是同一天
                if (date.Year != lock_time.Year || date.Month != lock_time.Month || date.Day != lock_time.Day)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
            }
        }

        return bResult;
    }

    /// <summary>
    /// 设置今天已经玩过比武
    /// </summary>
    public static void SetTodayPlayPK()
    {
        if (uploadDataServerDate != string.Empty)
        {
            // Only this method writes the "PKTime" key that IsTodayPlayPK reads.
            PlayerPrefs.SetString(uid + "PKTime", uploadDataServerDate);
        }
    }

    /// <summary>
    /// 取服务器数据
    /// </summary>
    /// <param name="json_data"></param>
    public static void CachedOrUploadClientData(JsonData json_data)
    {
        Debug.Log("玩家数据:" + json_data.ToString());


        // Each field below is copied only when the lookup gives a non-null value; otherwise the
        // previous static value is kept. hadPayPK, representCardId and pkLevel are the exceptions:
        // they fall back to false, "1" and 0.
        object QueryValue = null;

        QueryValue = json_data["key"];
        if (QueryValue != null)
        {
            loginKey = json_data["key"].ToString();
        }

        QueryValue = json_data["userid"];
        if (QueryValue != null)
        {
            // uid is set early because later steps build PlayerPrefs keys from it, including the
            // day check inside the currentTime setter and the latestCompleteChapter lookup.
            uid = json_data["userid"].ToString();
        }

        QueryValue = json_data["hadPayPK"];
        if (QueryValue != null)
        {
            // The value is expected as a numeric string such as "0" or "1". It goes through int to
            // bool, so any non-zero number is true, and text that is not a number throws
            // FormatException.
            hadPayPK = Convert.ToBoolean(Convert.ToInt32(json_data["hadPayPK"].ToString()));
        }
        else
        {
            hadPayPK = false;
        }

        QueryValue = json_data["type"];
        if (QueryValue != null)
        {
            // On iOS the pay type comes from the locally stored VIP type instead of the server's
            // "type" value. The server value is only read on other platforms.
            if (ClientRoot.get().gamePlatformType == GamePlatformType.IOS)
            {
                curPayID = LocalDataMgr.Instance.GetVIPType();
            }
            else
            {
                curPayID = Convert.ToInt32(json_data["type"].ToString());
            }

            // Pay type 2 forces hadPayPK on. For example, "type" = "2" with "hadPayPK" = "0" ends
            // with hadPayPK true, because this runs after the hadPayPK block.
            if (curPayID == 2)
            {
                hadPayPK = true;
            }

            // Looks up the first entity registered under id 16 and casts it. The cast and the call
            // assume such an entity exists and has this type.
            CEtClientDataAnalysis loginplayer = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity(16);
            loginplayer.SetPlayerLevel(curPayID);
        }

        QueryValue = json_data["freeChapter"];
        if (QueryValue != null)
        {
            freeChapter = Convert.ToInt32(json_data["freeChapter"].ToString());
        }

        QueryValue = json_data["profileName"];
        if (QueryValue != null)
        {
            nickName = json_data["profileName"].ToString();
        }

        QueryValue = json_data["HeadIcon"];
        if (QueryValue != null)
        {
            headIcon = json_data["HeadIcon"].ToString();
        }

        QueryValue = json_data["currentTime"];
        if (QueryValue != null)
        {
            // Goes through the property setter, so a server time on a new day resets today's
            // read-chapter count for the uid set above.
            uploadDataServerDate = json_data["currentTime"].ToString();
        }

        QueryValue = json_data["isTest"];
        if (QueryValue != null)
        {
            isTestUser = Convert.ToBoolean(Convert.ToInt32(json_data["isTest"].ToString()));
        }

        QueryValue = json_data["yaoQingMa"];
        if (QueryValue != null)
        {
            inviteCodeID = Convert.ToInt32(json_data["yaoQingMa"].ToString());
        }

        QueryValue = json_data["beiYaoQing"];
        if (QueryValue != null)
        {
            IsInvitedByOther = Convert.ToBoolean(Convert.ToInt32(json_data["beiYaoQing"].ToString()));
        }

        QueryValue = json_data["yaoQingMaCode"];
        if (QueryValue != null)
        {
            yaoQingMaCode = QueryValue.ToString();
        }

        QueryValue = json_data["avartarID"];
        if (QueryValue != null)
        {
            representCardId = json_data["avartarID"].ToString();
        }
        else
        {
            // A missing avatar falls back to card "1" instead of keeping the previous player's
            // value.
            representCardId = "1";
        }

        QueryValue = json_data["latestCompleteChapter"];
        if (QueryValue != null)
        {
            // Keeps whichever of local and server progress is further. For example, local 5 and
            // server 3 give 5. A missing local key reads as 0, so the server value wins.
            int local_lcc = PlayerPrefs.GetInt(PlayerData.uid + "_latestCompleteChapter");
            int serv_lcc = Convert.ToInt32(json_data["latestCompleteChapter"].ToString());
            latestCompleteChapter = local_lcc > serv_lcc ? local_lcc : serv_lcc;
            // The word-card count is derived from the merged chapter value, so it has to come
            // after the max above.
            BagData.InitZiCard(latestCompleteChapter);
        }

        QueryValue = json_data["renCard"];
        if (QueryValue != null)
        {
            string card_str = json_data["renCard"].ToString();

            // An empty string skips InitRoleCard and leaves the current deck as it was.
            if (card_str != string.Empty)
            {
                string[] temp_data = card_str.Split(';');

                //初始化卡组
                BagData.InitRoleCard(temp_data);
            }
        }

        QueryValue = json_data["gzWechat"];
        if (QueryValue != null)
        {
            IsFollowWeChat = Convert.ToBoolean(Convert.ToInt32(QueryValue.ToString()));
        }

        QueryValue = json_data["lan_stages_complete"];
        if (QueryValue != null)
        {
            pkLevel = Convert.ToInt32(QueryValue.ToString());
        }
        else
        {
            pkLevel = 0;
        }

        Debug.LogWarning("PlayerData.pkLevel : "+pkLevel);

        QueryValue = json_data["rank"];
        if (QueryValue != null)
        {
            // Rank 0 is stored as grade 1, so a fresh player shows the first grade. Any other
            // value, including a negative one, is kept as given.
            int grade = Convert.ToInt32(QueryValue.ToString());
            if (grade == 0)
            {
                curGrade = 1;
            }
            else
            {
                curGrade = grade;
            }
        }

        QueryValue = json_data["points"];
        if (QueryValue != null)
        {
            curExp = Convert.ToInt32(QueryValue.ToString());
        }

        QueryValue = json_data["beforeAdd"];
        if (QueryValue != null)
        {
            pkBeforeAddLevel = Convert.ToInt32(QueryValue.ToString());
        }

        QueryValue = json_data["sixHeros"];
        if (QueryValue != null)
        {
            string hero_str = json_data["sixHeros"].ToString();

            if (hero_str != null)
            {
                string[] temp_data = hero_str.Split(';');

                //初始化武将六英雄
                BagHeroData.InitSixHeros(temp_data);
            }
        }

        QueryValue = json_data["bagHeros"];
        if (QueryValue != null)
        {
            string hero_str = json_data["bagHeros"].ToString();

            if (hero_str != null)
            {
                string[] temp_data = hero_str.Split(';');

                //初始化武将背包
                BagHeroData.InitBagHeros(temp_data);
            }
        }

        // The order matters. Preferences are saved first, then the login key is stored per
        // account, then the upload starts. The snapshot comes last, so it captures the merged
        // fields and the bag data initialized above.
        PlayerPreferManager.Instance.SavePlayerPreferInfo();

        //初始化本地多账号登录识别key
        PlayerPrefs.SetString(uid + "_LoginKey", loginKey);

        UploadHelper.Instance.UploadData();

        SavePlayerInfoToLocal();
    }

    /// <summary>
    /// 保存玩家信息到本地
    /// </summary>
    public static void SavePlayerInfoToLocal()
    {
        // The constructor ignores its string argument and copies the current static state and bag
        // contents. JsonMapper then serializes the public fields.
        playerInfo info = new playerInfo(string.Empty);

        string json = JsonMapper.ToJson(info);

        LocalDataMgr.Instance.SavePlayerInfo(json);
    }

    /// <summary>
    /// 读取本地玩家信息
    /// </summary>
    public static void GetPlayerInfoFromLocal()
    {
        string playInfo_str = LocalDataMgr.Instance.GetPlayerInfo();

        // Deserializes with LitJson into playerInfo's public fields. This needs the parameterless
        // constructor.
        playerInfo info = JsonMapper.ToObject<playerInfo>(playInfo_str);

        // The variable is typed playerInfo, so this calls playerInfo's own underscore-joined
        // ToString.
        Debug.Log(info.ToString());

        curPayID = info.curPayID;
        level = info.level;
        experience = info.experience;
        uid = info.uid;
        password = info.password;
        p_uid = info.p_uid;
        platform_id = info.platform_id;
        isTestUser = info.isTestUser;
        representCardId = info.representCardId;
        nickName = info.nickName;
        headIcon = info.headIcon;
        freeChapter = info.freeChapter;
        curRoundIndex = info.curRoundIndex;
        // Assigned through the property setter, so restoring an old snapshot can also reset
        // today's read-chapter count when its date differs from the stored stamp.
        uploadDataServerDate = info.uploadDataServerDate;
        curActiveChapterIndex = info.curActiveChapterIndex;
        latestCompleteChapter = info.latestCompleteChapter;
        loginKey = info.loginKey;
        inviteCodeID = info.inviteCodeID;
        IsInvitedByOther = info.IsInvitedByOther;
        // IsFollowWeChat is written to the snapshot but not copied back here, and the PK fields
        // are not part of the snapshot at all.
        hadPayPK = info.hadPayPK;

        //初始字库数量
        BagData.InitZiCard(latestCompleteChapter);

        //初始卡组
        string[] temp_data = info.renCard.Split(';');

        BagData.InitRoleCard(temp_data);

        //初始化武将六英雄
        string[] temp2_data = info.sixHeros.Split(';');
        BagHeroData.InitSixHeros(temp2_data);

        //初始化武将背包
        string[] temp3_data = info.bagHeros.Split(';');
        BagHeroData.InitBagHeros(temp3_data);
    }
}

/// <summary>
/// 本地存储玩家关键信息 ，保存到文件
/// </summary>
public class playerInfo
{
    public int curPayID;
    public int level;
    public int experience;
    public string uid;
    public string password;
    public string p_uid;
    public string platform_id;
    public bool isTestUser;
    public string representCardId;
    public string nickName;
    public string headIcon;
    public int freeChapter;
    public int curRoundIndex;
    public string uploadDataServerDate;
    public int curActiveChapterIndex;
    public int latestCompleteChapter;
    public string loginKey;
    public int inviteCodeID;
    public bool IsInvitedByOther;

    public string renCard;
    public string sixHeros;
    public string bagHeros;

    public bool IsFollowWeChat;

    public bool hadPayPK;

    /// <summary>
    /// Used by JsonMapper.ToObject, which creates the instance and then fills the fields by name.
    /// </summary>
    public playerInfo()
    {

    }

    public playerInfo(string json)
    {
        curPayID = PlayerData.curPayID;
        level = PlayerData.level;
        experience = PlayerData.experience;
        uid = PlayerData.uid;
        password = PlayerData.password;
        p_uid = PlayerData.p_uid;
        platform_id = PlayerData.platform_id;
        isTestUser = PlayerData.isTestUser;
        representCardId = PlayerData.representCardId;
        nickName = PlayerData.nickName;
        headIcon = PlayerData.headIcon;
        freeChapter = PlayerData.freeChapter;
        curRoundIndex = PlayerData.curRoundIndex;
        uploadDataServerDate = PlayerData.uploadDataServerDate;
        curActiveChapterIndex = PlayerData.curActiveChapterIndex;
        latestCompleteChapter = PlayerData.latestCompleteChapter;
        loginKey = PlayerData.loginKey;
        inviteCodeID = PlayerData.inviteCodeID;
        IsInvitedByOther = PlayerData.IsInvitedByOther;

        renCard = BagData.GetRoleCard();
        sixHeros = BagHeroData.getSixHeros();
        bagHeros = BagHeroData.getBagHeros();

        IsFollowWeChat = PlayerData.IsFollowWeChat;

        hadPayPK = PlayerData.hadPayPK;
    }

    /// <summary>
    /// Joins every field with "_", including a trailing one. Values may themselves contain "_", so
    /// the result is for logging only and cannot be split back.
    /// </summary>
    public string ToString()
    {
        StringBuilder headstring = new StringBuilder();

        headstring.Append(curPayID).Append("_");
        headstring.Append(level).Append("_");
        headstring.Append(experience).Append("_");
        headstring.Append(uid).Append("_");
        headstring.Append(password).Append("_");
        headstring.Append(p_uid).Append("_");
        headstring.Append(platform_id).Append("_");
        headstring.Append(isTestUser).Append("_");
        headstring.Append(representCardId).Append("_");
        headstring.Append(nickName).Append("_");
        headstring.Append(headIcon).Append("_");
        headstring.Append(freeChapter).Append("_");
        headstring.Append(curRoundIndex).Append("_");
        headstring.Append(uploadDataServerDate).Append("_");
        headstring.Append(curActiveChapterIndex).Append("_");
        headstring.Append(latestCompleteChapter).Append("_");
        headstring.Append(loginKey).Append("_");
        headstring.Append(inviteCodeID).Append("_");
        headstring.Append(IsInvitedByOther).Append("_");

        headstring.Append(renCard).Append("_");
        headstring.Append(sixHeros).Append("_");
        headstring.Append(bagHeros).Append("_");

        headstring.Append(IsFollowWeChat).Append("_");

        headstring.Append(hadPayPK).Append("_");

        return headstring.ToString();
    }
}
