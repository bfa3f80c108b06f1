/*
 * Runs the PK quiz-battle mode as a message-driven entity. init registers the PK message ids,
 * parents the entity under the hall entity and loads progress, and handleMsg routes each message
 * to one of several steps: map display, chapter start, the question cycle, result scoring or hero
 * swapping. Starting a chapter first queues any missing asset bundles. InitData then builds a
 * shuffled question list and the chapter's enemies, and the match UI is driven one question at a
 * time through the create-option, select-answer, effect and animation messages. A result folds win
 * progress and experience back into PlayerData, while the hero lineup and bag live as
 * semicolon-separated PlayerPrefs strings keyed by uid, mirrored into BagHeroData and uploaded by
 * UpdatePKData.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Eb;
using LitJson;

/// <summary>
/// Holds per-fight state (stats, questions, enemies) alongside longer-lived progress (experience,
/// grade, chapters won), which InitPKData and SetPkData copy to and from PlayerData.
/// </summary>
public class CEtClientLostCity : CEntity
{
    //总的经验(决定段位等级)
    public int mCurExp = 0;
    //玩到的总关卡 (只要赢了就会增加)
    public int mTotalPlayLevel = 0;
    //方一
    public int mSubjectNum = 0;
    //方一失败的次数
    public int mFailedTime = 0;

    /// <summary>
    /// Hero combat stats for the current fight, set from the grade's LevelSetting in GetHerosHP.
    /// mHeroDEF is not assigned anywhere in this class, so with its initial 0 a wrong answer costs
    /// the hero the enemy's full attack.
    /// </summary>
    public int mHeroHP = 0;
    public int mHeroATT = 0;
    public int mHeroDEF = 0;
    /// <summary>
    /// The mInit fields hold full HP at fight start and are the divisors for the HP-bar fractions
    /// in getCurHP; the mBefore fields hold HP as it was before the latest exchange.
    /// </summary>
    public int mInitHeroHp = 0;
    public int mInitEnemyHp = 0;
    public int mBeforeHeroHP = 0;
    public int mBeforeEnemyHP = 0;

    /// <summary>
    /// Shuffled questions for the chapter. addSubject copies them into mSubjectQueue whenever the
    /// queue is empty, so after a full pass they repeat in the same order.
    /// </summary>
    public List<SubjectItem> mSubjects = new List<SubjectItem>();
    public Queue<SubjectItem> mSubjectQueue = new Queue<SubjectItem>();

    /// <summary>
    /// Enemies of the chapter from Role. RandomSmallEnemies overwrites the sprites of entries 0 and
    /// 1, and MSG_POST_CHANGE_ENEMIES selects an entry by index.
    /// </summary>
    public List<RoleItem> mEnemies = new List<RoleItem>();
    public int mEnemyHP = 0;
    public int mEnemyATT = 0;
    public int mEnemyDEF = 0;
    /// <summary>
    /// Index into mEnemies of the enemy being fought; ResetNum sets it back to 0.
    /// </summary>
    public int mEnemyFailedTime = 0;
    //玩到的关数
    public int mCurLevel = 1;
    /// <summary>
    /// Current grade, used to look up the LevelSetting for hero stats and the next-grade experience
    /// threshold.
    /// </summary>
    public int mCurGrade = 1;

    //存储玩家六个头像的头像数据
    public List<HeroItem> mSixHeroList = new List<HeroItem>();
    //储存玩家背包所拥有的玩家data
    public List<HeroItem> mBagHeroList = new List<HeroItem>();
    //储存点击六个头像的id，（当英雄为1时，为初始化状态）
    private int mClickHeroID = 1;
    //点击的六个头像中的几个
    private int mClickHeroIndex;
    //答案是否正确
    private bool mIsRight = false;
    //控制英雄反击效果
    private int mHeroEffectTime = 0;
    //储存英雄的全部list
    public List<HeroItem> mTotalHeroList = new List<HeroItem>();
    //储存新的背包数据
    private BagHeroData.BagHero mBagAddItem;

    //储存之前的玩到的总关卡
    public int mBeforeTotalLevel = 0;
    //储存之前的经验
    public int mBeforeAddExp = 0;
    //动态增加的经验
    public int mAddEXP = 0;
    //之前的角色等级
    public int mBeforeGrade = 1;

    /// <summary>
    /// The guid argument is not stored; the constructor sets only the entity type id and its name
    /// string.
    /// </summary>
    public CEtClientLostCity(string guid)
    {
        mEntityType = (short)_eEtType.EtLostCity;
        mEntityTypeStr = _eEtType.EtLostCity.ToString();
    }
    public override void Create()
    {

    }

    /// <summary>
    /// The ids must be registered before anything posts them. After that, the entity is parented
    /// under the first hall entity, progress is reloaded from PlayerData, and the full hero table
    /// is cached.
    /// </summary>
    public override void init()
    {
        //进入汉字pk主界面
        regMsg((int)_eMsgType.MSG_SHOW_LOSTCITY_MAIN);
        //点击第几章
        regMsg((int)_eMsgType.MSG_PLAY_EVERY_LEVEL);
        //生成答案
        regMsg((int)_eMsgType.MSG_POST_CREATE_OPTION);
        //选择答案
        regMsg((int)_eMsgType.MSG_POST_SELECT_ANSWER);
        //控制英雄特效
        regMsg((int)_eMsgType.MSG_POST_HERO_EFFECT);
        //控制动画后的下一步
        regMsg((int)_eMsgType.MSG_POST_ANIMATION_NEXT);
        //生成下一关
        regMsg((int)_eMsgType.MSG_POST_CHANGE_ENEMIES);
        //跳转结果界面
        regMsg((int)_eMsgType.MSG_JUMP_RESULT);
        //结果界面跳转
        regMsg((int)_eMsgType.MSG_POST_RETURN_PKMAP);
        //返回关卡页面
        regMsg((int)_eMsgType.MSG_POST_RETURN_PKLINE);
        //点击更换英雄头像(头像的序号从1开始)
        regMsg((int)_eMsgType.MSG_POST_CHANGE_HERO);
        //选择英雄后，根据点击结果操作
        regMsg((int)_eMsgType.MSG_POST_SELECT_HERO);
        //闭PK界面
        regMsg((int)_eMsgType.MSG_POST_CLOSE_PK);

        CEntity hall_entity = CClientApp.get().EntityMgr.findFirstEntity((int)_eEtType.EtHall);
        setParent(hall_entity, -1);

        //主动登陆，重置数据 重置游玩数据(背包等数据除外)
        InitPKData();
        // mTotalHeroList is a shared set of HeroItem objects; InitSixHerosData, InitBagHeros and
        // UpdateTotalHeros change their flags in place.
        mTotalHeroList = Heros.Instance.getTotalHeros();
    }

    /// <summary>
    /// Each branch reads vec_param in the fixed layout its poster uses. The first if stands apart
    /// from the else-if chain, so MSG_SHOW_LOSTCITY_MAIN is also tested against the rest of the
    /// chain, none of which match it.
    /// </summary>
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        //进入主界面
        if (msg_id == (int)_eMsgType.MSG_SHOW_LOSTCITY_MAIN)
        {
            UILobby ui_lobby = UIMgr.Single().CreateOrGetUI<UILobby>(ClientGlobalData.UIPrefabPath + "UILobby");
            ui_lobby.showGuide(false);
            InitPKMap();
        }
        if (msg_id == (int)_eMsgType.MSG_PLAY_EVERY_LEVEL)
        {
            // vec_param[0] is the chapter number and [1] its map status; the loading UI is closed
            // before the chapter checks run.
            if(vec_param != null )
            {
                UIMgr.Single().DestroyUI<UILoading>();
                BeginPKMainLine(Convert.ToInt32(vec_param[0]), (MainLineSmallMapItemStatus)vec_param[1]);
            }
        }
        //每次生成一个答案
        else if (msg_id == (int)_eMsgType.MSG_POST_CREATE_OPTION)
        {
            // Because addSubject refills the queue when it is empty, Dequeue has an item whenever
            // mSubjects is non-empty. mSubjectNum counts the questions shown in this fight and is
            // cleared by ResetNum.
            addSubject();
            UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
            SubjectItem newItem = mSubjectQueue.Dequeue();
            mSubjectNum++;
            ui_pk.InitOption(mSubjectNum, newItem, mCurLevel, mCurExp, mCurGrade);
        }
        //点击哪个答案
        else if (msg_id == (int)_eMsgType.MSG_POST_SELECT_ANSWER)
        {
            if(vec_param != null)
            {
                // vec_param[0] is the chosen text and [1] the correct text. getCurHP applies one
                // exchange to both sides whatever the answer, but only the losing side's bar is
                // animated: the enemy's on a right answer, the hero's on a wrong one.
                bool isRight = checkRight(vec_param[0].ToString(), vec_param[1].ToString());
                mIsRight = isRight;
                UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                float[] arrHP = getCurHP();
                if(isRight)
                {
                    ui_pk.EnemyHP(arrHP[1]);
                }else
                {
                    ui_pk.HeroHP(arrHP[0]);
                    //如果回答错误
                    mFailedTime++;
                }
                ui_pk.SelectAnswer(vec_param[0].ToString(), isRight);
            }
        }
            else if (msg_id == (int)_eMsgType.MSG_POST_HERO_EFFECT)
            {
                // The last answer decides the pacing. On a right answer the fight effect plays on
                // every second message, when the counter reaches 2 and is reset to 0; on a wrong
                // answer it plays on each message.
                if (mIsRight)
                {
                    mHeroEffectTime++;
                    if (mHeroEffectTime >= 2)
                    {
                        UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                        ui_pk.PlayFightEffect();
                        mHeroEffectTime = 0;
                    }
                }
                else
                {
                    UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                    ui_pk.PlayFightEffect();
                }
            }else if (msg_id == (int)_eMsgType.MSG_POST_ANIMATION_NEXT)
            {
                UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                // The hero-hit animation plays only after a wrong answer; the remaining UI calls
                // run in both cases.
                if(!mIsRight)
                {
                    ui_pk.HeroBeFight();
                }
                ui_pk.FalseEffect();
                ui_pk.mIsCheck = true;
                ui_pk.DestroyEffect();
            }
            else if (msg_id == (int)_eMsgType.MSG_POST_CHANGE_ENEMIES)
            {
                if (vec_param != null)
                {
                    // vec_param[0] is the new enemy index. Reloading that enemy's stats restores
                    // its HP to full before the UI swaps its sprite; index 1 carries two names
                    // joined with '|' by RandomSmallEnemies.
                    mEnemyFailedTime = Convert.ToInt32(vec_param[0]);
                    GetEnemiesHP(mEnemyFailedTime);
                    UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                    ui_pk.ChangeEnemies(mEnemies[mEnemyFailedTime].AtlasName, mEnemies[mEnemyFailedTime].Name);
                }
            }
            else if (msg_id == (int)_eMsgType.MSG_JUMP_RESULT)
            {
                if (vec_param != null)
                {
                    _eFightResult rsl = (_eFightResult)vec_param[0];
                    //每赢一次到相应章玩之后,总关卡数要加1
                    if (!PlayerData.IsNeedGuide())
                    {
                        if (mCurLevel > mTotalPlayLevel)
                        {
                            if (rsl == _eFightResult.HeroWin) mTotalPlayLevel = mCurLevel;
                            PlayerData.SetTodayPlayPK();
                        }
                        if (rsl == _eFightResult.HeroWin)
                        {
                            // The grade check sees the experience from before this win's reward.
                            // Example: next grade needs 200 and mCurExp is 150; the win brings it
                            // to 250 with the grade unchanged, and the following win passes the
                            // check.
                            if (IsUpDateGrade(mCurExp))
                            {
                                mCurGrade++;
                            }
                            addExp();
                            
                        }
                        SetPkData();
                    }
                    // The upload also runs in guide mode. It sends the PlayerData values, which
                    // SetPkData refreshed only outside guide mode.
                    UpdatePKData();

                    UIPKResult ui_pk_result = UIMgr.Single().CreateOrGetUI<UIPKResult>(ClientGlobalData.UIPrefabPath + "UIPKResult");
                    // mBeforeAddExp and mBeforeGrade still hold the values from the last
                    // InitPKData, so the result screen can show before and after.
                    ui_pk_result.InitData(mAddEXP, mBeforeAddExp, rsl, mCurExp, mCurGrade, mBeforeGrade);

                    //清空数据
                    ResetNum();
                }
            }else if (msg_id == (int)_eMsgType.MSG_POST_RETURN_PKMAP)
            {
                CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
                CClientApp.get().PlayCommonMusic("sound89", _eSoundLayer.Background);
                UIMgr.Single().DestroyUI<UILostCity>();
                UIMgr.Single().DestroyUI<UIPKResult>();
                // InitPKMap also reloads the working progress fields from PlayerData through
                // InitPKData.
                if (!PlayerData.IsNeedGuide())
                {
                    InitPKMap();
                }
                // Once latestCompleteChapter is 0 or more, the per-user NeedGuidePK pref is
                // written as 0.
                if(PlayerData.latestCompleteChapter >=0)
                {
                    PlayerPrefs.SetInt(PlayerData.uid + "NeedGuidePK", 0);
                }
                ResetNum();
            }
            else if (msg_id == (int)_eMsgType.MSG_POST_RETURN_PKLINE)
            {
                // Leaving the chapter map unloads the PK bundle resources before the map UI is
                // destroyed.
                PKAssetBundleManager.Instance.UnLoadBundleResoure();
                UIMgr.Single().DestroyUI<UIPKMap>();
                CClientApp.get().PlayCommonMusic("sound89", _eSoundLayer.Background);
            }
            else if (msg_id == (int)_eMsgType.MSG_POST_CHANGE_HERO)
            {
                if (vec_param != null)
                {
                    // InitBagHeros rebuilds the bag from prefs before the check, so an empty bag
                    // only shows a message and the click state stays unchanged. vec_param[1] is
                    // the hero id in the clicked slot and [2] its HeroItem, which is kept as
                    // mBagAddItem for the swap.
                    List<HeroItem> heros = InitBagHeros();
                    if (heros.Count == 0)
                    {
                        UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "当前没有可供选择的英雄喔！-_- || *_*", null, null);
                    }
                    else
                    {
                        mClickHeroIndex = Convert.ToInt32(vec_param[0]);
                        mClickHeroID = Convert.ToInt32(vec_param[1]);
                        HeroItem newItem = (HeroItem)vec_param[2];
                        mBagAddItem = new BagHeroData.BagHero(Convert.ToInt32(newItem.ID), newItem.IsOpened, newItem.IsChoosed, newItem.IsCanOpen);
                        UISelectHero ui_select_hero = UIMgr.Single().CreateOrGetUI<UISelectHero>(ClientGlobalData.UIPrefabPath + "UISelectHero");
                        ui_select_hero.InitData(heros, Heros.Instance.dicHeros.Count);
                    }
                }
            }
            else if (msg_id == (int)_eMsgType.MSG_POST_SELECT_HERO)
            {
                if (vec_param != null)
                {
                    // The swap runs only when vec_param[0] is false; in both cases the selection
                    // screen is destroyed afterwards.
                    bool isCanelOrSure = (bool)vec_param[0];
                    if (!isCanelOrSure)
                    {
                        // vec_param[1] is the bag hero that was picked. It takes BagHeroData slot
                        // mClickHeroIndex - 1, so clicking slot 3 writes slot 2. The displaced
                        // hero from mBagAddItem returns to the bag as opened and not chosen, and
                        // the picked hero is removed from the bag.
                        HeroItem oldItem = (HeroItem)vec_param[1];
                        BagHeroData.BagHero oldBag = new BagHeroData.BagHero(Convert.ToInt32(oldItem.ID), oldItem.IsOpened, oldItem.IsChoosed, oldItem.IsCanOpen);
                        BagHeroData.AddSixHeros(mClickHeroIndex - 1, oldBag);
                        BagHeroData.BagHero newBag = new BagHeroData.BagHero(mBagAddItem.id, 1, 0, 0);
                        BagHeroData.AddBagHeros(newBag);
                        BagHeroData.RemoveBagHeroItem(oldItem.ID);
                        //更新六神装备与背包之间的重复逻辑
                        BagHeroData.CheckRepetition();
                        // The local HeroItem flags are synced, the match UI is redrawn from the
                        // refreshed lineup, and the new six-hero and bag strings are uploaded.
                        UpdateTotalHeros(oldItem);
                        UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                        ui_pk.ControlHeros(InitSixHerosData(), mTotalPlayLevel, mCurLevel);
                        UpdatePKData();
                    }
                    //消掉
                    UIMgr.Single().DestroyUI<UISelectHero>();
                }
            }
            else if (msg_id == (int)_eMsgType.MSG_POST_CLOSE_PK)
            {
                UIMgr.Single().DestroyUI<UILoading>();
            }
    }

    //装备数据与六神转换问题
    public List<HeroItem> GetEnemyToHero()
    {
        // Reads the uid_roleCard pref as semicolon-separated ids and maps them to heroes through
        // Heros. The outer loop walks six-hero slot keys from Count-1 down to "0" and removes
        // candidates whose ID matches a slot, stopping early once no candidates remain. An absent
        // or empty pref yields an empty list.
        List<HeroItem> enemyHeros = new List<HeroItem>();
        string bagStr = PlayerPrefs.GetString(PlayerData.uid + "_roleCard");
        if (!string.IsNullOrEmpty(bagStr))
        {
            string[] strValue = bagStr.Split(';');
            enemyHeros = Heros.Instance.GetHeroByBecomeHeroID(strValue);

            for (int i = BagHeroData.dicSixHeros.Count - 1; i >= 0; i--)
            {
                if (enemyHeros.Count > 0)
                {
                    for (int j = 0; j < enemyHeros.Count; j++)
                    {
                        //存在则删除
                        if (BagHeroData.dicSixHeros[i.ToString()].id.ToString().Equals(enemyHeros[j].ID))
                        {
                            enemyHeros.RemoveAt(j);
                            j = 0;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }
        if (enemyHeros.Count > 0)
        {
            //重写背包数据,添加背包数据
            for (int i = 0; i < enemyHeros.Count; i++)
            {
                // Remaining candidates enter the bag as opened, not chosen and not openable,
                // except those whose ID is also a key of dicSixHeros.
                BagHeroData.BagHero newBag = new BagHeroData.BagHero(Convert.ToInt32(enemyHeros[i].ID), 1, 0, 0);
                if (!BagHeroData.dicSixHeros.ContainsKey(enemyHeros[i].ID))
                {
                    BagHeroData.AddBagHeros(newBag);
                }
            }
        }
        return enemyHeros;
    }

    public void UpdatePKData()
    {
        // Sends the PK fields from PlayerData, not the mCur fields, so callers run SetPkData first
        // to include this fight. The six-hero and bag strings are sent raw from prefs, and the
        // reply goes to HandleUpdateData.
        Dictionary<string, string> out_param = new Dictionary<string, string>();
        out_param["lan_stages_complete"] = PlayerData.pkLevel.ToString();
        out_param["rank"] = PlayerData.curGrade.ToString();
        out_param["points"] = PlayerData.curExp.ToString();
        out_param["beforeAdd"] = PlayerData.pkBeforeAddLevel.ToString();
        out_param["key"] = PlayerData.loginKey;
        out_param["userid"] = PlayerData.uid;
        //六神装备
        out_param["sixHeros"] = PlayerPrefs.GetString(PlayerData.uid + "_sixHeros");
        //背包装备
        out_param["bagHeros"] = PlayerPrefs.GetString(PlayerData.uid + "_bagHeros");
        HttpHelper.reqeust(NetWorkProtocol.Http_PK_UpdateData, out_param, HandleUpdateData, true, "加载中", string.Empty);
    }

    public void HandleUpdateData(string res_data, ReturnState ret_state)
    {
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                JsonData json_data = null;
                try
                {
                    // Each reply that fails to parse as JSON triggers another UpdatePKData call;
                    // FAILED and OVERTIME replies are ignored.
                    json_data = JsonMapper.ToObject(res_data);
                }
                catch (System.Exception)
                {
                    UnityEngine.Debug.LogError("UploadHelper.ResUploadData 格式有误");
                    UpdatePKData();
                    break;
                }
                if (json_data != null)
                {
                    // Status is read as an integer. Codes 100 to 103 only produce log output, and
                    // other codes do nothing.
                    int status_code = Convert.ToInt32(json_data["Status"].ToString());

                    if (status_code == 100)
                    {
                        //更新数据
                        UnityEngine.Debug.LogError("汉字PK数据更新成功");
                    }
                    else
                    if (status_code == 101)
                    {
                        UnityEngine.Debug.LogError("上传响应 : 用户不存在");
                    }
                    else
                    if (status_code == 102)
                    {
                        UnityEngine.Debug.LogError("上传响应 : 用户名不符合规则");
                    }
                    else
                    if (status_code == 103)
                    {
                        UnityEngine.Debug.Log("上传响应 : SQL更新失败");
                    }
                }
                break;
            case ReturnState.FAILED:

                break;
            case ReturnState.OVERTIME:

                break;
        }
    }

    //进入PK的地图主界面
    public void InitPKMap()
    {
        // The map items are reset before the map UI is built; the working fields are then reloaded
        // from PlayerData.
        MainLineSmallMap.Instance.ResetPKItem();
        UIPKMap ui_pk_map = UIMgr.Single().CreateOrGetUI<UIPKMap>(
            ClientGlobalData.UIPrefabPath + "UIPKMap");
        ui_pk_map.InitPKMap();

        //PK游戏开始 重置数据
        InitPKData();
    }

    /// <summary>
    /// Copies progress from PlayerData into the working fields and snapshots it as the before
    /// values that the result screen compares against.
    /// </summary>
    private void InitPKData()
    {
        mTotalPlayLevel = PlayerData.pkLevel;
        mCurLevel = PlayerData.curPlayLevelID;
        mCurGrade = PlayerData.curGrade;
        mCurExp = PlayerData.curExp;

        mBeforeTotalLevel = PlayerData.pkLevel;
        mBeforeAddExp = mCurExp;
        mBeforeGrade = PlayerData.curGrade;
    }

    /// <summary>
    /// The inverse of InitPKData: writes the working progress back into PlayerData, ready for
    /// UpdatePKData to send.
    /// </summary>
    private void SetPkData()
    {
        PlayerData.pkLevel = mTotalPlayLevel;
        //设置 pk 当前章节
        PlayerData.curPlayLevelID = mCurLevel;
        PlayerData.curExp = mCurExp;
        //设置 pk 当前等级
        PlayerData.curGrade = mCurGrade;
    }

    //获取需要下载的资源
    public Queue<PKBundle> GetBundleName(int level)
    {
        // Queues only the bundles that are not present: PK_0, PK_1 and the question-bank bundle
        // for the chapter. Example: chapter 20 with PK_0 present and PK_1 and PK_3 missing queues
        // PK_1, then PK_3.
        Queue<PKBundle> bundle_list = new Queue<PKBundle>();
        PKBundle bundle;

        bundle = new PKBundle();

        if (!PKAssetBundleManager.Instance.CheckBundleIsExite("PK_0"))
        {
            bundle.name = "PK_0";
            bundle.nameExp = "下载汉字PK音频资源";
            bundle_list.Enqueue(bundle);
        }
        //不包含PUB的资源
        if(!PKAssetBundleManager.Instance.CheckBundleIsExite("PK_1"))
        {
            bundle.name = "PK_1";
            bundle.nameExp = "下载汉字PK英雄和敌人资源";
            bundle_list.Enqueue(bundle);
        }
        PKBundle bundle2  = titleBundleName(level);
        if (!PKAssetBundleManager.Instance.CheckBundleIsExite(bundle2.name))
        {
            bundle_list.Enqueue(bundle2);
        }

        return bundle_list;
    }

    public PKBundle titleBundleName(int level)
    {
        // Maps a chapter to its question-bank bundle by exclusive upper bounds 14, 29, 44, 55, 64,
        // 73, 82 and 91, then 100 inclusive, giving PK_2 through PK_10. Example: 13 gives PK_2, 14
        // gives PK_3, and 100 gives PK_10.
        PKBundle bundle = new PKBundle();
        string bundleName = string.Empty;
        string nameExp = string.Empty;
        if (level < 14)
        {
            bundleName = "PK_2";
            nameExp = "下载汉字PK一至十三章题库资源";
        }else if(level < 29)
        {
            bundleName = "PK_3";
            nameExp = "下载汉字PK十四至二十八章题库资源";
        }
        else if (level < 44)
        {
            bundleName = "PK_4";
            nameExp = "下载汉字PK二十二至四十三章题库资源";
        }
        else if (level < 55)
        {
            bundleName = "PK_5";
            nameExp = "下载汉字PK四十四至五十四章题库资源";
        }
        else if (level < 64)
        {
            bundleName = "PK_6";
            nameExp = "下载汉字PK五十五至六十三章题库资源";
        }
        else if (level < 73)
        {
            bundleName = "PK_7";
            nameExp = "下载汉字PK六十四至七十二章题库资源";
        }
        else if (level < 82)
        {
            bundleName = "PK_8";
            nameExp = "下载汉字PK六十四至八十一章题库资源";
        }
        else if (level < 91)
        {
            bundleName = "PK_9";
            nameExp = "下载汉字PK八十二至九十章题库资源";
        }
        else if (level <= 100)
        {
            bundleName = "PK_10";
            nameExp = "下载汉字PK九十一至一百章题库资源";
        }
        bundle.name = bundleName;
        bundle.nameExp = nameExp;
        return bundle;
    }


    private void InitPKInfo()
    {
        // The chapter is refused if it is above PKOpenChapter or has no questions. Otherwise,
        // fight data is built, the lineup and bag are loaded (which also syncs their prefs with
        // BagHeroData), progress is uploaded, and the match UI opens with the lineup rebuilt once
        // more.
        UiHelper.InitAtlas();
        UIMgr.Single().DestroyUI<UIPKMap>();
        bool isHasData = Subject.Instance.isHasCurSubjectByChapter(mCurLevel);
        if (mCurLevel > ModuleVisibleStateData.Instance.PKOpenChapter || !isHasData)
        {
            UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "当前章节题库尚未提供，您可以先复习前面的章节或者主线内容", null, null);
        }else
        {
            //init data
            InitData();
            //init six heros
            InitSixHerosData();
            //init bag heros
            InitBagHeros();
            UpdatePKData();
            UILostCity ui_pk = UIMgr.Single().CreateOrGetUI<UILostCity>(ClientGlobalData.UIPrefabPath + "UIMatch");
                ui_pk.ControlHeros(InitSixHerosData(), mTotalPlayLevel, mCurLevel);
            CClientApp.get().PlayCommonMusic("sound109", _eSoundLayer.Background);
        }
    }

    /// <summary>
    /// mCurLevel is set before any check, so a chapter that is refused still becomes the current
    /// chapter for later messages.
    /// </summary>
    public void BeginPKMainLine(int level, MainLineSmallMapItemStatus status)
    {
        //记录当前所点击的等级
        mCurLevel = level;
        //判断下载题库
        switch (status)
        {
            case MainLineSmallMapItemStatus.Open:
            case MainLineSmallMapItemStatus.Active:
                    Queue<PKBundle> bundleQueen = GetBundleName(level);
                    if (bundleQueen.Count > 0)
                    {
                        // When bundles are missing, the fight is set up here only if
                        // CheckBundleIsExiteAndDownload returns true.
                        if(PKAssetBundleManager.Instance.CheckBundleIsExiteAndDownload(bundleQueen, BundleLoadType.LoadPKAtlas))
                        {
                            InitPKInfo();
                        }
                    }else
                    {
                        InitPKInfo();
                    }
                break;
            case MainLineSmallMapItemStatus.Locked:
            case MainLineSmallMapItemStatus.Close:
                // Locked and Close show only the first reason that applies, checked in this order:
                // main-line chapter not passed, previous PK chapter not won, paid chapter without
                // curPayID 2 or hadPayPK, already played today. None of these branches starts the
                // fight.
                if(level > PlayerData.latestCompleteChapter)
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "需要通过主线的当前章节才能玩此章节", null, null);
                }
                else if (mCurLevel > mTotalPlayLevel +1)
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "需通过前一章才能玩此章节", null, null);
                }else if(mCurLevel >= ModuleVisibleStateData.Instance.PKPayChapterID && PlayerData.curPayID != 2 && !PlayerData.hadPayPK)
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "对于分章节购买的用户，汉字pk需要付费" +ModuleVisibleStateData.Instance.PayPrice
                        +"元，才能全部开通喔！", PayPK, null);
                }
                else if (PlayerData.IsTodayPlayPK())
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "今天已经不能再玩了,请明天继续", null, null);
                }
                break;
        }
    }

    /// <summary>
    /// Callback of the payment message box: closes the PK map through MSG_POST_RETURN_PKLINE, then
    /// opens the family control UI.
    /// </summary>
    public void PayPK(object o)
    {
        UIMgr.Single().postMsg((int)_eMsgType.MSG_POST_RETURN_PKLINE);

        UIFamilyControl ui_family = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
    }

    /// <summary>
    /// Clears only the per-fight counters and collections; mSubjects, the HP fields and mFailedTime
    /// are left as they are.
    /// </summary>
    public void ResetNum()
    {
        mEnemyFailedTime = 0;
        mSubjectNum = 0;
        mSubjectQueue.Clear();
        mEnemies.Clear();
    }

    public void InitData()
    {
        // Order matters: mEnemies must be loaded before RandomSmallEnemies and GetEnemiesHP(0)
        // index into it. Hero stats come from the LevelSetting of mCurGrade.
        mEnemies.Clear();
        mSubjects = ListRandom(GetTotalSubsByRandom());
        mEnemies = Role.Instance.getEnemiesByChapter(mCurLevel.ToString());
        RandomSmallEnemies();
        //初始化主角的状态
        GetHerosHP(LevelUpConfig.Instance.GetReferenceByLevel(mCurGrade));
        LevelSetting levelSetting = LevelUpConfig.Instance.GetReferenceByLevel(mCurGrade);
        GetEnemiesHP(0);
    }

    private void RandomSmallEnemies()
    {
        // Asks UiHelper.GenerateRandom for 3 entries seeded with the chapter. This needs at least
        // two entries in mEnemies and three items: enemy 0 gets the first sprite, and enemy 1 gets
        // the other two joined with '|', both for sprite and atlas.
        ArrayList arrNum = UiHelper.GenerateRandom(SmallEnemiesConfig.Instance.dicSmallEnemies.Count, 3, mCurLevel);
        List<SmallEnemiesItem> items = new List<SmallEnemiesItem>();
        for (int i = 0; i < arrNum.Count; i++)
        {
            SmallEnemiesItem item = null;
            item = SmallEnemiesConfig.Instance.GetSmallEnemies(arrNum[i].ToString());
            items.Add(item);
        }
        mEnemies[0].Name = items[0].SpriteName;
        mEnemies[0].AtlasName = items[0].Atlas;
        mEnemies[1].Name = items[1].SpriteName+"|"+items[2].SpriteName;
        mEnemies[1].AtlasName = items[1].Atlas + "|" + items[2].Atlas;
    }
    //加载单词
    public void addSubject()
    {
        // The queue is refilled only when it is empty, so a partly used queue keeps its order.
        if (mSubjectQueue.Count <= 0)
        {
            foreach (SubjectItem item in mSubjects)
            {
                mSubjectQueue.Enqueue(item);
            }
        }
    }

    private List<SubjectItem> GetTotalSubsByRandom()
    {
        List<SubjectItem> arrList = new List<SubjectItem>();
        // Chapter 1 or lower draws 10 questions from chapter 1. Higher chapters draw 7 from the
        // current chapter plus 3 review questions from GetOtherSub. Example: chapter 3 takes 7
        // from 3, 1 from 1 and 2 from 2. Each draw uses indexes below 15.
        if (mCurLevel <= 1)
        {
            arrList = GetSubjectsByRandomByChapter(15, 10, 1);
        }
        else
        {
            arrList.AddRange(GetSubjectsByRandomByChapter(15, 7, mCurLevel));
            arrList.AddRange(GetOtherSub(mCurLevel));
        }
        return arrList;
    }

    private List<SubjectItem> ListRandom(List<SubjectItem> myList)
    {
        // Fisher-Yates shuffle in place: each position swaps with a random position at or after
        // it, and the same list is returned.
        System.Random ran = new System.Random();
        int index = 0;
        SubjectItem temp;
        for (int i = 0; i < myList.Count; i++)
        {
            //如果生成的随机数不同的话
            index = ran.Next(i, myList.Count);
            if (index != i)
            {
                //交换这两个数，其实就是list中两个位置的值交换
                temp = myList[i];
                myList[i] = myList[index];
                myList[index] = temp;
            }
        }
        return myList;
    }

    private List<SubjectItem> GetOtherSub(int level)
    {
        List<SubjectItem> arrList = new List<SubjectItem>();
        // Returns null for levels 1 and below; GetTotalSubsByRandom calls it only for higher
        // levels.
        if (level <= 1)
        {
            return null;
        }
        else if (level == 2)
        {
            arrList = GetSubjectsByRandomByChapter(15, 3, 1);
        }
        else if (level == 3)
        {
            arrList.AddRange(GetSubjectsByRandomByChapter(15, 1, 1));
            arrList.AddRange(GetSubjectsByRandomByChapter(15, 2, 2));
        }
        else
        {
            // From level 4 upward, one question comes from each of 3 distinct earlier chapters.
            // Example: level 6 starts from chapters 1 to 5 and drops two at random, say leaving 1,
            // 3 and 5.
            ArrayList arrNum = GenerateRandomWithlevel(level, 3);
            for (int i = 0; i < arrNum.Count; i++)
            {
                arrList.AddRange(GetSubjectsByRandomByChapter(15, 1, (int)arrNum[i]));
            }
        }
        return arrList;
    }

    private List<SubjectItem> GetSubjectsByRandomByChapter(int max, int num, int chapter)
    {
        // 当最大值上限大于库中的题的数量的时候 执行异常
            List<SubjectItem> arrList = new List<SubjectItem>();

            // The indexes come back distinct and in ascending order, so the chosen questions keep
            // their order in the chapter list until ListRandom shuffles them.
            ArrayList arrNum = GenerateRandom(max, num);
            for (int i = 0; i < arrNum.Count; i++)
            {
                arrList.Add(Subject.Instance.getSubjectByChapter(chapter.ToString())[(int)arrNum[i]]);
            }
            return arrList;
    }

    private ArrayList GenerateRandom(int iMax, int iNum)
    {
            // Builds 0 to iMax-1, then removes iMax - iNum random entries, leaving the rest in
            // ascending order. Example: iMax 15, iNum 7 makes 8 removals and leaves 7. If iNum is
            // at least iMax, nothing is removed.
            ArrayList arrList = new ArrayList();
            for (int i = 0; i < iMax; i++)
            {
                arrList.Add(i);
            }
            int num = iMax - iNum;
            System.Random rd = new System.Random();
            for (int i = 0; i < num; i++)
            {
                int index = rd.Next() % arrList.Count;
                arrList.RemoveAt(index);
            }
            return arrList;
    }

    //level>1,从forth数据中获取
    private ArrayList GenerateRandomWithlevel(int iMax, int iNum)
    {
            // Builds 1 to iMax-1 (iMax-1 entries), then removes iMax - iNum - 1, leaving iNum.
            // Example: iMax 6, iNum 3 builds 1 to 5, removes 2 and keeps 3.
            ArrayList arrList = new ArrayList();
            for (int i = 1; i < iMax; i++)
            {
                arrList.Add(i);
            }
            int num = iMax - iNum - 1;
            System.Random rd = new System.Random();
            for (int i = 0; i < num; i++)
            {
                int index = rd.Next() % arrList.Count;
                arrList.RemoveAt(index);
            }
            return arrList;
    }

    //获得英雄等级数据
    public void GetHerosHP(LevelSetting grade_info)
    {
        // Both the start and before values are reset to full, so the first exchange measures from
        // full HP; DEF is not taken from grade_info.
        mHeroHP = grade_info.ExpectedHP;
        mHeroATT = grade_info.ExpectedATT;
        mInitHeroHp = mHeroHP;
        mBeforeHeroHP = mInitHeroHp;
    }

    //获得敌人的状态
    public void GetEnemiesHP(int index)
    {
        // Enemy stats are converted from the RoleItem fields, and the start and before values are
        // reset to full.
        mEnemyHP = Convert.ToInt32(mEnemies[index].HP);
        mEnemyATT = Convert.ToInt32(mEnemies[index].ATT);
        mEnemyDEF = Convert.ToInt32(mEnemies[index].DEF);
        mInitEnemyHp = mEnemyHP;
        mBeforeEnemyHP = mInitEnemyHp;
    }

    public float[] getCurHP()
    {
        // Applies one exchange: each side loses the opponent's ATT minus its own DEF. The method
        // returns the fraction of starting HP lost, [0] for the hero and [1] for the enemy.
        // Example: hero 100 HP with DEF 0 against enemy ATT 20 drops to 80, so [0] is 0.2.
        float[] arrHP = new float[2];
        float heroHP = 0;
        float enemyHP = 0;
        if(mHeroATT < mHeroDEF)
        {
            heroHP = 0;
        }
        if(mEnemyATT < mEnemyDEF)
        {
            enemyHP = 0;
        }
        mBeforeEnemyHP = mEnemyHP;
        mBeforeHeroHP = mHeroHP;
        mHeroHP = mHeroHP - (mEnemyATT - mHeroDEF);
        mEnemyHP = mEnemyHP - (mHeroATT - mEnemyDEF);
        heroHP = (float)(mBeforeHeroHP-mHeroHP)/ (float)mInitHeroHp;
        enemyHP = (float)(mBeforeEnemyHP -mEnemyHP) / (float)mInitEnemyHp;
        arrHP[0] = heroHP;
        arrHP[1] = enemyHP;
        return arrHP;
    }

    public void addExp()
    {
        // The first win of a newly reached chapter, when pkBeforeAddLevel is below
        // mTotalPlayLevel, gives 100 and records that chapter; later wins give 10. Example:
        // pkBeforeAddLevel 4 and a win on 5 gives 100; winning 5 again gives 10.
        if(PlayerData.pkBeforeAddLevel < mTotalPlayLevel)
        {
            mCurExp = mCurExp + 100;
            mAddEXP = 100;
            PlayerData.pkBeforeAddLevel = mTotalPlayLevel;
        }else
        {
            mAddEXP = 10;
            mCurExp = mCurExp + 10;
        }
    }

    public bool IsUpDateGrade(int exp)
    {
        // Compares against the EXP of the next grade's LevelSetting, so a grade rises by at most
        // one per call.
        if (exp >= LevelUpConfig.Instance.GetReferenceByLevel(mCurGrade + 1).EXP)
        {
            return true;
        }
        return false;
    }

    private bool checkRight(string content, string correct)
    {
        bool isCorrect = false;
        // string.Equals is ordinal and case-sensitive, so the chosen text must match the correct
        // text exactly.
        if (content.Equals(correct))
        {
            isCorrect = true;
        }
        else
        {
            isCorrect = false;
        }
        return isCorrect;
    }

    private void UpdateTotalHeros(HeroItem items)
    {
        // Matches heroes by ID string. The hero that was in the clicked slot becomes opened and
        // not chosen, and the picked hero takes its own IsChoosed and becomes opened.
        for (int i = 0; i < mTotalHeroList.Count; i++)
        {
            if (mTotalHeroList[i].ID.Equals(mClickHeroID.ToString()))
            {
                mTotalHeroList[i].IsChoosed = 0;
                mTotalHeroList[i].IsOpened = 1;
            }
            if (mTotalHeroList[i].ID == items.ID)
            {
                mTotalHeroList[i].IsChoosed = items.IsChoosed;
                mTotalHeroList[i].IsOpened = 1;
            }
        }
    }


    //初始化六个头像的数据
    private List<HeroItem> InitSixHerosData()
    {
        List<HeroItem> heroList;
        heroList = new List<HeroItem>();
        // With a saved lineup, BagHeroData's string replaces the pref when they differ. It is
        // parsed into dicSixHeros, matching HeroItems take its flags (duplicates skipped), and the
        // pref is rewritten. With no saved lineup, hero "1" alone fills slot 0.
        if (PlayerPrefs.HasKey(PlayerData.uid + "_sixHeros") && !string.IsNullOrEmpty(PlayerPrefs.GetString(PlayerData.uid + "_sixHeros")))
        {
            string curStrBag = PlayerPrefs.GetString(PlayerData.uid + "_sixHeros");
            if (!string.IsNullOrEmpty(BagHeroData.getSixHeros()) && !BagHeroData.getSixHeros().Equals(curStrBag))
            {
                //更新包好登陆之前的本地与服务器数据
                PlayerPrefs.SetString(PlayerData.uid + "_sixHeros", BagHeroData.getSixHeros());
            }
            curStrBag = PlayerPrefs.GetString(PlayerData.uid + "_sixHeros");
            string[] strValue = curStrBag.Split(';');
            //初始化背包数据
            BagHeroData.InitSixHeros(strValue);

            foreach (BagHeroData.BagHero item in BagHeroData.dicSixHeros.Values)
            {
                foreach (HeroItem hItems in mTotalHeroList)
                {
                    if (hItems.ID.Equals(item.id.ToString()) && !heroList.Contains(hItems))
                    {
                        hItems.IsChoosed = item.isChoosed;
                        hItems.IsCanOpen = item.isCanOpen;
                        hItems.IsOpened = item.isOpened;
                        heroList.Add(hItems);
                    }
                }
            }
            PlayerPrefs.SetString(PlayerData.uid + "_sixHeros", BagHeroData.getSixHeros());
        }
        else
        {
            heroList.Add(Heros.Instance.getHeroItemByID("1"));
            //重写背包数据
            for (int i = 0; i < heroList.Count; i++)
            {
                BagHeroData.BagHero newBag = new BagHeroData.BagHero(Convert.ToInt32(heroList[i].ID), heroList[i].IsOpened, heroList[i].IsChoosed, heroList[i].IsCanOpen);
                BagHeroData.AddSixHeros(i, newBag); ;
            }
            PlayerPrefs.SetString(PlayerData.uid + "_sixHeros", BagHeroData.getSixHeros());
        }
        return heroList;
    }

    //初始化背包，六个头像需要特殊处理，区分开
    private List<HeroItem> InitBagHeros()
    {
        List<HeroItem> heroList = new List<HeroItem>();
        // With a saved bag, BagHeroData's string wins as for the lineup; GetEnemyToHero runs
        // before dicAllHeros is walked, and its return value is unused. With no saved bag, heroes
        // Heros reports as not chosen plus role-card heroes form the bag, which is saved to prefs.
        if (PlayerPrefs.HasKey(PlayerData.uid + "_bagHeros") && !string.IsNullOrEmpty(PlayerPrefs.GetString(PlayerData.uid + "_bagHeros")))
        {
            string curStrBag = PlayerPrefs.GetString(PlayerData.uid + "_bagHeros");
            //区分开六个头像和背包数据
            string locStrBag = BagHeroData.getBagHeros();
            if (!string.IsNullOrEmpty(locStrBag) && !locStrBag.Equals(curStrBag))
            {
                //更新包好登陆之前的本地与服务器数据
                PlayerPrefs.SetString(PlayerData.uid + "_bagHeros", locStrBag);
            }
            curStrBag = PlayerPrefs.GetString(PlayerData.uid + "_bagHeros");
            string[] strValue = curStrBag.Split(';');
            //初始化背包数据
            BagHeroData.InitBagHeros(strValue);
            //装备数据传入 到背包中去
            List<HeroItem> heros = GetEnemyToHero();
            foreach (BagHeroData.BagHero item in BagHeroData.dicAllHeros.Values)
            {
                foreach (HeroItem hItems in mTotalHeroList)
                {
                    if (hItems.ID.Equals(item.id.ToString()) && !heroList.Contains(hItems))
                    {
                        hItems.IsChoosed = item.isChoosed;
                        hItems.IsCanOpen = item.isCanOpen;
                        hItems.IsOpened = item.isOpened;
                        heroList.Add(hItems);
                    }
                }
            }
        }
        else
        {
            //找出所有IsChoosed==0的数据，加入到背包中去
            heroList = Heros.Instance.getHeroByNotChoose();
            for (int i = 0; i < heroList.Count; i++)
            {
                BagHeroData.BagHero newBag = new BagHeroData.BagHero(Convert.ToInt32(heroList[i].ID), heroList[i].IsOpened, heroList[i].IsChoosed, heroList[i].IsCanOpen);
                BagHeroData.AddBagHeros(newBag);
            }
            
            List<HeroItem> heros = GetEnemyToHero();
                                                                       
            heroList.AddRange(heros);
            PlayerPrefs.SetString(PlayerData.uid + "_bagHeros", BagHeroData.getBagHeros());
        }
        return heroList;
    }

    /// <summary>
    /// Releasing the entity clears the shared BagHeroData state.
    /// </summary>
    public override void release()
    {
        BagHeroData.release();
    }
}
