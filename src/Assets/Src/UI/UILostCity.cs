/*
 * Runs one question-and-battle screen. Each question goes through the same steps: InitOption fills
 * the title and calls ResetGrid to lay out shuffled answer options. SelectAnswer then locks input
 * and sends fly effects from the chosen answer toward a hero or an enemy. Callers pass the HP drop
 * through HeroHP or EnemyHP and set the public mIsCheck, and Update drains the matching bar by
 * 0.05 per frame. When a drain ends, CheckByResult reads both bar fills. None runs waitForSendSub,
 * which posts MSG_CAPTURE_NEW_ANSWER for the next question. A hero win with fewer than three
 * defeats fades the enemy and replays the top-field shake, whose Finish callback OnFinishedWorking
 * refills the enemy bar. The shared fields result, mIsRight, mEnemyFailedTime and mFlyList carry
 * state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// mEnemyFailedTime picks the enemy set. At 0 the target is mEnemy, at 1 it is one of
/// mSecondEnemies, and at 2 it is mEnemy again, with the boss effect shown.
/// </summary>
public class UILostCity : UIKeyBoardBase {
    #region 公开属性

    public UIPanel mScrollView;
    public UIGrid mGrid;


    public UnityEngine.GameObject mTitleName;
    public UnityEngine.GameObject mAudio;
    public UnityEngine.GameObject mCloseBtn;
    /// <summary>
    /// Set from the subject's CombineWordAudio in InitOption and played by OnClick when the audio
    /// button is pressed.
    /// </summary>
    private string mAudioName;
    /// <summary>
    /// Shown with a "TitleShake" shake for the wait time in waitForSendSub. Its Shake and Animation
    /// components are destroyed afterwards, so the next TitleNumEff adds a new Shake.
    /// </summary>
    public UnityEngine.GameObject mEffect;//进度条
    public UnityEngine.GameObject mTitleIntruduce;//图片的提示文字
    public UnityEngine.GameObject mLevel;//黑板上的等级
    public UILabel mSubjectNum;//词组个数
    public UnityEngine.GameObject mInitNumObjs;
    public UISprite mPictureTitle;
    public UILabel mPictureLabel;
    public UnityEngine.GameObject mOtherTitle;
    public UnityEngine.GameObject mFightHui;//第几回合
    public UnityEngine.GameObject mHeroHP; //英雄的血量
    public UnityEngine.GameObject mEnemyHP;//怪物的血量
    public UnityEngine.GameObject mEnemyHPParent;
    public UnityEngine.GameObject mTitleEffObj;
    /// <summary>
    /// Set in SelectAnswer to the grid child whose option content equals the chosen answer.
    /// </summary>
    public Transform mSelectedAnswer;//选中的答案
    public UnityEngine.GameObject mAnswerEffect;//答案的响应光效
    /// <summary>
    /// Indexed as slots 0 to 5 by AboutHero. EffectControl parses each object's name with
    /// Convert.ToInt32, so these names must be numeric strings.
    /// </summary>
    public List<GameObject> mHeros;//战队六位英雄物件
    public List<GameObject> mSecondEnemies;//二级妖魔物件
    /// <summary>
    /// Two panels. Index 0 rests at x -250 and index 1 at x 250; TitleEffect slides them inward and
    /// moveEnd puts them back.
    /// </summary>
    public List<GameObject> mTitleEffect;//遮罩二边的按钮
    public UnityEngine.GameObject mSecondEnemy;
    public UnityEngine.GameObject mEnemy;//妖魔物件
    public UnityEngine.GameObject mHeroEffect; //攻击英雄的光效
    public UnityEngine.GameObject mHeroTEffect;//受击光效
    /// <summary>
    /// Enemy chosen by getEnemyTarget on a correct answer. AlphaOnFinished shakes it, and
    /// DestroyEffect cleans it up.
    /// </summary>
    private GameObject mEnemyTarget; //攻击妖魔的小英雄
    /// <summary>
    /// Hero slot picked in EffectControl. It is the end of the first fly leg and the start of the
    /// second.
    /// </summary>
    private GameObject mHeroTarget; //我方被攻击的小英雄
    private GameObject mStartTarget;//出发地的targetpos
    /// <summary>
    /// Enemy hit on a wrong answer. waitForSendSub strips its Shake and Animation before the next
    /// question.
    /// </summary>
    private GameObject mEnemyHitObj;//被攻击的妖魔
    public UnityEngine.GameObject mTopFieldObj;
    public UnityEngine.GameObject mBossEff;//boss出现时的光效
    #endregion

    private TweenPosition tp;
    private TweenTransform tt;
    private TweenAlpha ta;
    /// <summary>
    /// Amount already drained from the hero bar during the current check. Update compares it with
    /// mHeroHp to know when to stop.
    /// </summary>
    private float mDeltaHeroHP = 0;
    private float mDeltaEnemyHP = 0;
    public int mEnemyFailedTime = 0;//升级 剩余的次数
    /// <summary>
    /// Current hero bar fill. Update lowers it in 0.05 steps, and nothing in this class resets it,
    /// so it carries across questions.
    /// </summary>
    private float mCurHeroHP = 1.0f;
    /// <summary>
    /// Current enemy bar fill. OnFinishedWorking resets it to 1.0 when a new enemy round starts.
    /// </summary>
    private float mCurEnemyHP = 1.0f;
    /// <summary>
    /// Target drop for the hero bar, set by HeroHP and cleared by resetNum.
    /// </summary>
    private float mHeroHp = 0;
    private float mEnemyHp = 0;
    /// <summary>
    /// When true, Update drains one HP bar each frame. The branch depends on mIsRight: a correct
    /// answer drains the enemy bar, a wrong one the hero bar.
    /// </summary>
    public bool mIsCheck = false;//是不是检查结果
    /// <summary>
    /// Placeholder entries for the hero slots from the chosen count up to mHeros.Count. Entry 0
    /// belongs to slot choosed_num.
    /// </summary>
    public List<HeroItem> mHeroList = new List<HeroItem>();//6个需要初始化的物件
    private bool mIsRight;
    public Vector3 keepPostion = new Vector3(1.0f, 1.0f, 0);
    private int mTotalSubjects;
    /// <summary>
    /// Set by checkFightResult. OnFinishedWorking resets it to None after a round is won.
    /// </summary>
    private _eFightResult result;
    private int curExp;
    private int curLevel = 1;
    private int curGrade = 1;
    /// <summary>
    /// ID of the hero slot picked for a correct answer. AlphaOnFinished passes it to selectEffect
    /// and replaces values above 6 with a random 0 to 5.
    /// </summary>
    private int randomHeroID;
    /// <summary>
    /// Upper bound (exclusive) for the single-argument randomNum.
    /// </summary>
    private int mChoosedNum;
    private int mCurTitleNum;
    private float distance;
    /// <summary>
    /// Holds [from, to] object pairs for the fly effects. EffectControl enqueues two legs per
    /// correct answer and delayCreateFly dequeues them in order.
    /// </summary>
    private Queue<List<GameObject>> mFlyList = new Queue<List<GameObject>>();
    private bool mIsStartMove = false;
    /// <summary>
    /// Enables the idle timer in Update. ResetGrid sets it and SelectAnswer clears it.
    /// </summary>
    private bool mIsCountLast = false;
    private float mDeltaCount;
    /// <summary>
    /// Seconds without an answer before the hint sound replays.
    /// </summary>
    private float mTotalCount = 15;
    /// <summary>
    /// Counts OnFinishedWorking calls. Only the first call posts MSG_UPDATE_DATA from the second
    /// branch.
    /// </summary>
    private int num;
    private static readonly System.Random sRandom = new System.Random();
    // Use this for initialization
    void Start() {

        mEffect.SetActive(false);
        // OnFinishedWorking is wired as Field's Finish callback before PlayTopField starts the
        // first top-field shake below.
        mTopFieldObj.GetComponent<Field>().Finish = OnFinishedWorking;
        UiHelper.onClick(OnClick, mAudio, mCloseBtn);
        setInit(false);
        PlayTopField();
        // The close button is hidden while the player still needs the guide.
        mCloseBtn.SetActive(!PlayerData.IsNeedGuide());
    }
    /// <summary>
    /// 给标题赋值
    /// </summary>
    /// <param name="title"></param>
    public void InitSubjectTitle(string title) {
        mTitleName.GetComponent<UILabel>().text = title;
        // The background sprite is reset to its native size first, then widened only when the text
        // is wider. Example: a 250-wide label over a 200-wide sprite makes the sprite 280.
        mOtherTitle.GetComponent<UISprite>().MakePixelPerfect();
        if (mTitleName.GetComponent<UILabel>().localSize.x > mOtherTitle.GetComponent<UISprite>().width) {
            mOtherTitle.GetComponent<UISprite>().width = (int)mTitleName.GetComponent<UILabel>().localSize.x + 30;
        }
    }
    /// <summary>
    /// 初始化信息
    /// </summary>
    /// <param name="subject_num"></param>
    /// <param name="_item"></param>
    /// <param name="level"></param>
    /// <param name="cur_exp"></param>
    /// <param name="grade"></param>
    public void InitOption(int subject_num, SubjectItem _item, int level, int cur_exp, int grade) {

        // Re-enables the hero colliders that SelectAnswer disabled on the previous question.
        SetBoxColliderEnable(true);
        curExp = cur_exp;
        curGrade = grade;
        curLevel = level;
        mTotalSubjects = subject_num; //组数 
        mSubjectNum.text = subject_num.ToString();
        mCurTitleNum = subject_num;
        // The round label is one-based: 0 defeats shows "1".
        mFightHui.GetComponent<UILabel>().text = (mEnemyFailedTime + 1).ToString();
        mTitleIntruduce.GetComponent<UILabel>().text = _item.Title.ToString();
        setInit(true);
        mAudioName = _item.CombineWordAudio;
        // Picture mode applies when Titletype is 8, or when it is 0 and a picture atlas is given.
        // Any other case shows the text title with the stretched background.
        if (Convert.ToInt32(_item.Titletype) == 8 || (Convert.ToInt32(_item.Titletype) == 0 && _item.PictureAtlas != null)) {
            mOtherTitle.SetActive(false);
            mPictureTitle.gameObject.SetActive(true);
            mPictureTitle.atlas = PKAtlatsManager.Instance.GetUIAtlas(_item.PictureAtlas);
            mPictureTitle.spriteName = _item.PictureName;
            mPictureLabel.text = _item.Name;
            mPictureTitle.MakePixelPerfect();
        } else {
            mOtherTitle.SetActive(true);
            mPictureTitle.gameObject.SetActive(false);
            InitSubjectTitle(_item.Name);
        }
        ResetGrid(_item);
    }
    void setInit(bool _istrue)
    {
        mTitleName.SetActive(_istrue);
    }
    /// <summary>
    /// 进度条满后的等待时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator waitForSendSub(float time)
    {
        // Option items from the answered question are removed before the title animation plays.
        foreach (Transform child in mGrid.transform)
        {
            Destroy(child.gameObject);
        }
        mInitNumObjs.SetActive(false);
        // A wrong answer waits an extra 0.8 seconds. With time 1 the next question is requested
        // after 2.8 seconds, against 2.0 for a correct answer.
        if (mIsRight == false)
        {
            yield return new WaitForSeconds(0.8f);
        }
        TitleEffect();
        yield return new WaitForSeconds(1.0f);
        mTotalSubjects++;
        mSubjectNum.text = (mTotalSubjects).ToString();
        mEffect.SetActive(true);
        TitleNumEff();
        yield return new WaitForSeconds(time);
        if (mEffect.GetComponent<Shake>() != null)
        {
            Destroy(mEffect.GetComponent<Shake>());
        }
        if (mEffect.GetComponent<Animation>() != null)
        {
            Destroy(mEffect.GetComponent<Animation>());
        }
        mEffect.SetActive(false);
        // Shake is destroyed here only when an Animation is present as well.
        if (mEnemyHitObj != null && mEnemyHitObj.GetComponent<Animation>() != null)
        {
            Destroy(mEnemyHitObj.GetComponent<Shake>());
            Destroy(mEnemyHitObj.GetComponent<Animation>());
        }
        // The order is: put the title panels back, clear the HP counters, then ask for the next
        // question.
        moveEnd();
        resetNum();
        UIMgr.Single().postMsg((int)UIMessage.MSG_CAPTURE_NEW_ANSWER, null);
    }
    /// <summary>
    /// 奇数转差错的列数 初始化grid列中的物品
    /// </summary>
    /// <param name="item"></param>
    void ResetGrid(SubjectItem item)
    {
        // The audio button is shown only for Titletype 0.
        IsShowAudio(Convert.ToInt32(item.Titletype));
        string[] src_arr = item.Options;
        // Shuffles item.Options in place. The returned array is the same instance.
        src_arr = ListRandom(src_arr);
        List<string> new_arr = new List<string>();
        foreach (Transform child in mGrid.transform)
        {
            Destroy(child.gameObject);
        }
        int type = Convert.ToInt32(item.Titletype);
        // Destroy takes effect only at the end of the frame. DetachChildren removes the old items
        // at once, so Reposition below lays out only the new ones.
        mGrid.transform.DetachChildren();
        // Type 5 uses three columns of 160 by 90 and also moves the scroll panel. All other types
        // use two columns of 260 by 110.
        if (type == 5)
        {
            mScrollView.transform.localPosition = new Vector3(0, -120, 0);
            mGrid.maxPerLine = 3;
            mGrid.cellWidth = 160;
            mGrid.cellHeight = 90;
            mGrid.transform.localPosition = new Vector3(-160, 90, 0);
        }
        else
        {
            mGrid.maxPerLine = 2;
            mGrid.cellWidth = 260;
            mGrid.cellHeight = 110;
            mGrid.transform.localPosition = new Vector3(-133, 5, 0);
        }
        foreach (string str in src_arr)
        {
            GameObject obj = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "Item/UIOptionItem")) as GameObject;
            UIOptionItem tmp = obj.GetComponent<UIOptionItem>();
            obj.transform.parent = mGrid.transform;
            obj.transform.localScale = Vector3.one;

            // Each option gets a drag component pointed at the panel's UIScrollView, so dragging
            // on an option scrolls the list.
            if (obj.GetComponent<UIDragScrollView>() == null)
            {
                obj.AddComponent<UIDragScrollView>();
            }
            obj.GetComponent<UIDragScrollView>().scrollView = mScrollView.GetComponent<UIScrollView>();
            // Each item receives the correct option, the word audio and the type along with its
            // own text.
            tmp.InitData(str, item.CorrectOption, item.CombineWordAudio, Convert.ToInt32(item.Titletype));
        }
        mGrid.Reposition();
        // Restarts the idle timer for the new question.
        mDeltaCount = 0;
        mIsCountLast = true;
    }
    /// <summary>
    /// 根据结果判断是否结束
    /// </summary>
    public void CheckByResult()
    {
        // result must be computed before the branches below read it.
        checkFightResult();
        FalseEffect();
        if (result == _eFightResult.HeroWin)
        {
            // Fewer than three defeats brings on the next enemy after 0.4 seconds. The third
            // defeat, going from 2 to 3, ends the fight through IsGameOver with HeroWin.
            mEnemyFailedTime++;
            if (mEnemyFailedTime < 3)
            {
                HideEnemies();
                StartCoroutine(WaitForPlayTopField(0.4f));
            }
            else
            {
                IsGameOver();
            }
        }
        else
        {
            IsGameOver();
        }
    }
    IEnumerator WaitForPlayTopField(float time)
    {
        yield return new WaitForSeconds(time);
        PlayTopField();
        // A count of 2 means two enemies are beaten, so the boss effect and sound come with the
        // third.
        if (mEnemyFailedTime == 2)
        {
            CClientApp.get().PlayCommonMusic("sound120", _eSoundLayer.LayerNormal);
            mBossEff.SetActive(true);
        }
    }
    //处理游戏结束的逻辑
    public void IsGameOver()
    {
        // None means nobody has won yet, so the next question follows after a 1-second progress
        // effect. Any other result is sent to the end-of-fight handler.
        if (result == _eFightResult.None)
        {
            StartCoroutine(waitForSendSub(1));
        }
        else {
            List<object> recordData = new List<object>();
            recordData.Add(result);
            ShowPKGuide();
            UIMgr.Single().postMsg((int)UIMessage.MSG_END_FIGHT_LOST_CITY, recordData);
        }

    }
    /// <summary>
    /// 隐藏敌人 为了第二回合敌人覆盖问题
    /// </summary>
    public void HideEnemies()
    {
        // Runs after the increment. A count of 1 means the first enemy just fell, so mEnemy fades;
        // otherwise the second-enemy group fades.
        if (mEnemyFailedTime == 1)
        {
            Alpha(mEnemy, 1, 0);
        }
        else
        {
            for (int i = 0; i < mSecondEnemies.Count; i++)
            {
                Alpha(mSecondEnemies[i], 1, 0);
            }
        }
        Alpha(mEnemyHPParent, 1, 0);
    }
    /// <summary>
    /// 显示pk指导
    /// </summary>
    public void ShowPKGuide()
    {
        if (PlayerData.IsNeedGuide())
        {
            UIMgr.Single().postMsg((int)UIMessage.MSG_GUIDE_SHOW, null);
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound123", _eSoundLayer.LayerNormal);
        }
    }
    /// <summary>
    /// 检查战斗结果
    /// </summary>
    private void checkFightResult()
    {
        // The hero bar is checked first, so if both bars are empty the result is EnemyWin.
        if (mHeroHP.GetComponent<UISprite>().fillAmount <= 0)
        {
            result = _eFightResult.EnemyWin;
        }
        else if (mEnemyHP.GetComponent<UISprite>().fillAmount <= 0)
        {
            result = _eFightResult.HeroWin;
        }
        else
        {
            result = _eFightResult.None;
        }
    }
    /// <summary>
    /// 答案的制成动画描述
    /// </summary>
    /// <param name="content"></param>
    /// <param name="is_right"></param>
    public void SelectAnswer(string content, bool is_right)
    {
        // Stops the idle timer and disables hero and option colliders, so only one answer per
        // question is accepted.
        mIsCountLast = false;
        SetBoxColliderEnable(false);
        foreach (Transform child in mGrid.transform)
        {

            child.gameObject.GetComponent<BoxCollider>().enabled = false;
            // If several options share the same content, the last match becomes mSelectedAnswer.
            if (child.GetComponent<UIOptionItem>().mContent.Equals(content))
            {
                mSelectedAnswer = child;
                mAnswerEffect.SetActive(true);
                mAnswerEffect.transform.localPosition = mSelectedAnswer.transform.localPosition;
                mAnswerEffect.GetComponent<UISprite>().color = new Color(255, 255, 255, 255);
            }
        }
        // mIsRight is stored before EffectControl because MoveTo and delayDo read it.
        mIsRight = is_right;
        EffectControl(is_right, curLevel);
    }
    //词组发音模块
    void OnClick(GameObject obj)
    {
        if (obj == mAudio)
        {
            string name = "PK_0";
            // Plays only when the "PK_0" bundle exists.
            if (PKAssetBundleManager.Instance.CheckBundleIsExite(name))
            {
                CClientApp.get().SoundMgr.playBackValue(mAudioName, _eSoundLayer.LayerNormal, BundleLoadType.LoadPKAtlas, name);
            }
        }
        else if (obj == mCloseBtn)
        {
            UIMgr.Single().postMsg((int)UIMessage.MSG_CLOSE_TEACH, null);
        }

    }
    /// <summary>
    ///错误时的特效 
    /// </summary>
    public void FalseEffect()
    {
        // Hides the hit glow and every hero's "Sprite" child once the drain check finishes.
        if (mHeroEffect != null)
        {
            mHeroEffect.SetActive(false);
            foreach (GameObject be in mHeros)
            {
                be.transform.FindChild("Sprite").gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 回合完成后的回调
    /// </summary>
    public void OnFinishedWorking()
    {
        // Removes the shake components from the top field after a shake finishes.
        if (mTopFieldObj.GetComponent<Animation>() != null)
        {
            Destroy(mTopFieldObj.GetComponent<Shake>());
            Destroy(mTopFieldObj.GetComponent<Animation>());
        }
        // A round won with fewer than three defeats refills the enemy bar, shows the next round
        // number and posts the defeat count.
        if (result == _eFightResult.HeroWin && mEnemyFailedTime < 3)
        {
            mBossEff.SetActive(false);
            mCurEnemyHP = 1.0f;
            resetNum();
            result = _eFightResult.None;
            mFightHui.GetComponent<UILabel>().text = (mEnemyFailedTime + 1).ToString();
            mEnemyHP.GetComponent<UISprite>().fillAmount = 1;
            List<object> recordData = new List<object>();
            recordData.Add(mEnemyFailedTime);
            UIMgr.Single().postMsg((int)UIMessage.MSG_UPDATE_DATA, recordData);
        }
        // Since result was just reset to None, this call starts waitForSendSub and the first
        // question of the new round.
        IsGameOver();
        if (num == 0)
        {
            List<object> recordData = new List<object>();
            recordData.Add(mEnemyFailedTime);
            UIMgr.Single().postMsg((int)UIMessage.MSG_UPDATE_DATA, recordData);
        }
        num++;
    }
    /// <summary>
    /// 根据状态改变进度条
    /// </summary>
    void Update()
    {
        // Example: with mEnemyHp 0.2 the enemy bar steps 0.95, 0.9, 0.85 and stops near 0.8. It
        // also stops once the fill drops below -0.01. Float rounding decides the exact last step.
        if (mIsCheck)
        {
            if (mIsRight)
            {
                mDeltaEnemyHP+=0.05f;
                mCurEnemyHP -= 0.05f;
                if (mDeltaEnemyHP < mEnemyHp && mCurEnemyHP >= -0.01)
                {
                    mEnemyHP.GetComponent<UISprite>().fillAmount = mCurEnemyHP;
                }
                else
                {
                    // The final step is written before mIsCheck is cleared, so CheckByResult sees
                    // the drained fill.
                    mEnemyHP.GetComponent<UISprite>().fillAmount = mCurEnemyHP;
                    mIsCheck = false;
                    CheckByResult();
                }
            }
            else
            {
                mDeltaHeroHP+=0.05f;
                mCurHeroHP -= 0.05f;
                if (mDeltaHeroHP < mHeroHp && mCurHeroHP >= -0.01)
                {
                    mHeroHP.GetComponent<UISprite>().fillAmount = mCurHeroHP;
                }
                else
                {
                    mHeroHP.GetComponent<UISprite>().fillAmount = mCurHeroHP;
                    mIsCheck = false;
                    CheckByResult();
                }
            }
        }
        // Example: 15 seconds after ResetGrid with no answer, sound118 plays. It repeats every 15
        // seconds until SelectAnswer clears the flag.
        if (mIsCountLast)
        {
            mDeltaCount += Time.deltaTime;
            if (mDeltaCount > mTotalCount)
            {
                mDeltaCount = 0;
                CClientApp.get().PlayCommonMusic("sound118", _eSoundLayer.LayerNormal);
            }
        }
    }
    #region 妖魔操作
    /// <summary>
    /// 改变妖魔外形
    /// </summary>
    /// <param name="atlas_name"></param>
    /// <param name="sprite_name"></param>
    public void ChangeEnemies(string atlas_name, string sprite_name)
    {
        // A '|' in the sprite name switches to the second-enemy group. The atlas and sprite lists
        // are parallel and need at least mSecondEnemies.Count entries each.
        if (sprite_name.Contains("|"))
        {
            string[] sprite_arr = sprite_name.Split('|');
            string[] atlas_arr = atlas_name.Split('|');
            for (int i = 0; i < mSecondEnemies.Count; i++)
            {
                mSecondEnemies[i].GetComponent<UISprite>().atlas = PKAtlatsManager.Instance.GetUIAtlas(atlas_arr[i]);
                mSecondEnemies[i].GetComponent<UISprite>().spriteName = sprite_arr[i];
                mSecondEnemies[i].GetComponent<UISprite>().MakePixelPerfect();
                // Second-group enemies are scaled to 0.9 after pixel-perfect sizing. Each enemy,
                // then the HP bar, fades in from 0 to 1.
                mSecondEnemies[i].transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                Alpha(mSecondEnemies[i], 0, 1);
            }
        }
        else
        {
            mEnemy.GetComponent<UISprite>().atlas = PKAtlatsManager.Instance.GetUIAtlas(atlas_name);
            mEnemy.GetComponent<UISprite>().spriteName = sprite_name;
            mEnemy.GetComponent<UISprite>().MakePixelPerfect();
            Alpha(mEnemy, 0, 1);
        }
        Alpha(mEnemyHPParent, 0, 1);
    }
    /// <summary>
    /// 获取妖魔的的目标
    /// </summary>
    /// <returns></returns>
    GameObject getEnemyTarget()
    {
        if (mEnemyFailedTime == 1)
        {
            // randomNum(0, 2) returns 0 or 1, so only the first two second-group enemies can be
            // targeted.
            int index = randomNum(0, 2);
            return mSecondEnemies[index];
        }
        else
        {
            return mEnemy;
        }
    }
    #endregion
    #region 动画控制

    private void Alpha(GameObject obj, float from, float to)
    {
        // Any existing TweenAlpha is removed first. TweenAlpha.Begin then restarts the fade toward
        // `to` over 0.5 seconds.
        if (obj.GetComponent<TweenAlpha>() != null)
        {
            Destroy(obj.GetComponent<TweenAlpha>());
        }
        TweenAlpha ta = obj.AddComponent<TweenAlpha>();
        ta.from = from;
        ta.to = to;
        ta.style = UITweener.Style.Once;
        ta.duration = 0.8f;
        ta = TweenAlpha.Begin(obj, 0.5f, to);
    }
    /// <summary>
    /// 位置移动
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="from"></param>
    /// <param name="to"></param>
    private void PositionMove(GameObject obj, Vector3 from, Vector3 to)
    {
        if (obj.GetComponent<TweenPosition>() != null)
        {
            Destroy(obj.GetComponent<TweenPosition>());
        }
        TweenPosition tp = obj.AddComponent<TweenPosition>();
        tp.from = from;
        tp.to = to;
        tp.style = UITweener.Style.Once;
        tp.duration = 0.8f;
        tp = TweenPosition.Begin(obj, 1f, to);
        // The curve dips to -0.4 at 20% and overshoots to 1.2 at 80%. Example: from -250 to -40
        // the panel passes about -334, then 2, before settling at -40.
        tp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f),
        new Keyframe(0.2f, -0.4f, 0.2f, -0.1f),
        new Keyframe(0.8f, 1.2f, 0.8f, 1.2f),
        new Keyframe(1f, 1f, 1f, 0f));
    }
    private void moveEnd()
    {
        mTitleEffObj.SetActive(false);
        for (int i = 0; i < mTitleEffect.Count; i++)
        {
            Destroy(mTitleEffect[i].GetComponent<TweenPosition>());
        }
        // These start positions are the ones TitleEffect tweens from.
        mTitleEffect[0].transform.localPosition = new Vector3(-250f, 0f, 0f);
        mTitleEffect[1].transform.localPosition = new Vector3(250f, 0f, 0f);
        mInitNumObjs.SetActive(true);
    }
    /// <summary>
    /// 标题当前次数的动画
    /// </summary>
    private void TitleEffect()
    {
        mTitleEffObj.SetActive(true);
        PositionMove(mTitleEffect[0], new Vector3(-250f, 0f, 0f), new Vector3(-40f, 0f, 0f));
        PositionMove(mTitleEffect[1], new Vector3(250f, 0f, 0f), new Vector3(45f, 0f, 0f));
    }
    private void TitleNumEff()
    {
        Shake tmpShaker = mEffect.AddComponent<Shake>();
        tmpShaker.shake("TitleShake");
    }
    #endregion
    //英雄操作
    public void ControlHeros(List<HeroItem> six_heros, int total_level, int cur_play_level)
    {
        int choosed_num = six_heros.Count;
        mChoosedNum = choosed_num;
        mHeroList.Clear();
        // One placeholder per unused slot, named by its one-based slot number. Example: 2 chosen
        // heroes and 6 slots give entries named "3" to "6" at mHeroList[0] to mHeroList[3].
        for (int j = choosed_num; j < mHeros.Count; j++)
        {
            HeroData tmp;
            tmp = new HeroData();
            tmp.AtlasName = "Heros";
            tmp.Name = (j + 1).ToString();
            tmp.IsCanOpen = 0;
            tmp.IsChoosed = 0;
            tmp.IsOpened = 0;
            HeroItem hItem = new HeroItem(tmp);
            mHeroList.Add(hItem);
        }
        // total_level is passed unchanged only when the chosen count, total level and current
        // level are all equal. Otherwise it is passed plus one.
        if (choosed_num == total_level && total_level == cur_play_level)
        {
            initHeroList(six_heros, choosed_num, total_level, cur_play_level);
        }
        else
        {
            initHeroList(six_heros, choosed_num, total_level+1, cur_play_level);
        }
    }
    /// <summary>
    /// 初始化英雄
    /// </summary>
    /// <param name="six_heros"></param>
    /// <param name="choosed_num"></param>
    void initHeroList(List<HeroItem> six_heros, int choosed_num, int total_level, int cur_play_level)
    {
        if (choosed_num >= 6)
        {
            AboutHero(six_heros, choosed_num);
        }
        else if (choosed_num < 6)
        {
            AboutHero(six_heros, choosed_num);
            // When the chosen count is at or above total_level, all remaining slots are
            // initialized as not openable.
            if (choosed_num >= total_level)//完整最快速度已解锁>=这次总共已经解锁
            {
                AboutHero(choosed_num, choosed_num, 6, 0);
            }
            else if (choosed_num > cur_play_level)//等级开启但最快速度还未解锁
            {
                AboutHero(six_heros, choosed_num);
                AboutHero(choosed_num, choosed_num, 6, 0);
            }
            else//英雄已经解锁
            {
                if(cur_play_level > 6)
                {
                    AboutHero(choosed_num, choosed_num, 6, 1);
                }else
                {
                    AboutHero(choosed_num, choosed_num, cur_play_level, 1);
                }
                
                AboutHero(choosed_num, cur_play_level, 6, 0);
            }
        }
    }
    /// <summary>
    /// 不同时期初始化英雄
    /// </summary>
    /// <param name="choosed_num"></param>
    /// <param name="init_num"></param>
    /// <param name="total_num"></param>
    /// <param name="is_can_open"></param>
    public void AboutHero(int choosed_num, int init_num, int total_num, int is_can_open)
    {
        for (int i = init_num; i < total_num; i++)
        {
            // Slot i uses mHeroList[i - choosed_num] because that list starts at the first
            // unchosen slot. Example: 2 chosen, slot 4 uses entry 2.
            mHeroList[i - choosed_num].IsCanOpen = is_can_open;
            mHeroList[i - choosed_num].IsOpened = 0;
            UIHeroItem tmp = mHeros[i].GetComponent<UIHeroItem>();
            tmp.InitData(false, mHeroList[i - choosed_num]);
        }
    }
    /// <summary>
    /// 已解锁的英雄的初始化
    /// </summary>
    /// <param name="six_heros"></param>
    /// <param name="choosed_num"></param>
    public void AboutHero(List<HeroItem> six_heros, int choosed_num)
    {
        // The first choosed_num slots show the player's own heroes in list order.
        for (int i = 0; i < choosed_num; i++)
        {
            UIHeroItem tmp = mHeros[i].GetComponent<UIHeroItem>();
            tmp.InitData(false, six_heros[i]);
        }
    }
    #region 事件触发模块
    void createEffect(string name, GameObject partent)
    {
        // Loads the prefab from the Effect resources folder, centers it under the parent and names
        // the instance after the resource.
        GameObject heroE = Instantiate(Resources.Load("Effect/" + name)) as GameObject;
        heroE.transform.parent = partent.transform;
        heroE.transform.localPosition = Vector3.zero;
        heroE.transform.localScale = Vector3.one;
        heroE.name = name;
    }
    public void EffectControl(bool is_right, int level)
    {
        // A wrong answer sends one fly from the answer glow to an enemy, which is then the one
        // hit.
        if (is_right == false)
        {
            mEnemyHitObj = getEnemyTarget();
            MoveTo(mEnemyHitObj);
        }
        else
        {
            List<int> newChoosedNum = new List<int>();
            // The loop starts at slot 1. For each hero whose IsChoosed is 0, it collects the slot
            // number from its name minus one.
            for (int i = 1; i < mHeros.Count; i++)
            {
                UIHeroItem tmp = mHeros[i].GetComponent<UIHeroItem>();
                if (tmp.mHeroInfo.IsChoosed == 0)
                {
                    newChoosedNum.Add(Convert.ToInt32(mHeros[i].name) - 1);
                }
            }
            int index = 0;
            // With no such heroes, any of slots 0 to 5 is picked.
            if (newChoosedNum.Count <= 0)
            {
                index = randomNum(0, 6);
            }
            else
            {
                // Each pass draws a chosen slot different from the entry, and index keeps the last
                // draw. Example: mChoosedNum 3 and entries [3,4,5] give a slot from 0 to 2.
                for (int i = 0; i < newChoosedNum.Count; i++)
                {
                    index = randomNum(newChoosedNum[i]);
                }
            }

            mEnemyTarget = getEnemyTarget();
            mHeroTarget = mHeros[index];
            randomHeroID = Convert.ToInt32(mHeros[index].GetComponent<UIHeroItem>().mHeroInfo.ID);
            List<GameObject> targets = new List<GameObject>();
            targets.Add(mAnswerEffect);
            targets.Add(mHeroTarget);
            List<GameObject> second_targets = new List<GameObject>();
            second_targets.Add(mHeroTarget);
            second_targets.Add(mEnemyTarget);
            // Two legs are queued: answer glow to hero, then hero to enemy.
            mFlyList.Enqueue(targets);
            mFlyList.Enqueue(second_targets);
            MoveTo(mHeroTarget);
        }
    }
    void MoveTo(GameObject go)
    {
        if (tp != null)
        {
            Destroy(tp);
        }
        // go must have a child named "TargetPos". FindChild returns null otherwise, and the next
        // line would throw.
        Transform target = go.transform.FindChild("TargetPos");
        float distance = mAnswerEffect.transform.position.x - target.transform.position.x;
        mStartTarget = target.gameObject;
        if (mIsRight)
        {
            // On a correct answer, mHeroEffect becomes this hero's "Sprite" child. delayCreateFly
            // shows it and FalseEffect hides it.
            mHeroEffect = go.transform.FindChild("Sprite").gameObject;
        }
        delayDo(mAnswerEffect, go);

    }
    void delayDo(GameObject start, GameObject target)
    {
        if (mIsRight)
        {
            StartCoroutine(delayCreateFly());
        }
        else
        {
            GameObject tmpEffect = Instantiate(Resources.Load("Effect/FlyEffect")) as GameObject;
            tmpEffect.transform.parent = mAnswerEffect.transform;
            tmpEffect.transform.localPosition = Vector3.zero;
            tmpEffect.transform.localScale = Vector3.one;
            // `name` here is this component's own GameObject name, because no local variable
            // shadows it.
            tmpEffect.name = name;
            tmpEffect.GetComponent<MoveControl>().Init(start, target, mIsRight);
            CClientApp.get().PlayCommonMusic("sound09", _eSoundLayer.LayerNormal);
        }
    }
    IEnumerator delayCreateFly()
    {
        if (mFlyList.Count > 0)
        {
            // Runs once per entry queued at the start, dequeuing oldest first and waiting 1 second
            // after each. Two legs take about 2 seconds.
            for (int i = mFlyList.Count - 1; i >= 0; i--)
            {
                CClientApp.get().PlayCommonMusic("sound09", _eSoundLayer.LayerNormal);
                List<GameObject> fly_item = mFlyList.Dequeue();
                GameObject tmp = Instantiate(Resources.Load("Effect/FlyEffect")) as GameObject;
                tmp.transform.parent = mAnswerEffect.transform;
                tmp.transform.localPosition = Vector3.zero;
                tmp.transform.localScale = Vector3.one;
                tmp.GetComponent<MoveControl>().Init(fly_item[0], fly_item[1], mIsRight);
                yield return new WaitForSeconds(1f);
                mHeroEffect.SetActive(true);
            }
            // sound107 plays only if the hero glow ended up active.
            if (mHeroEffect.activeSelf)
            {
                CClientApp.get().PlayCommonMusic("sound107", _eSoundLayer.LayerNormal);
            }
        }
    }
    void PlayTopField()
    {
        // A new Shake is added on every call. OnFinishedWorking removes the Shake and Animation
        // again.
        Shake tmpShaker = mTopFieldObj.AddComponent<Shake>();
        tmpShaker.shake("TopField");
        CClientApp.get().PlayCommonMusic("sound119", _eSoundLayer.LayerNormal);
    }
    /// <summary>
    /// 表现动画
    /// </summary>
    public void PlayFightEffect()
    {
        AlphaOnFinished();
    }
    //技能击中后的打击回调
    void MoveOnFinished()
    {
        // Fades the answer glow to 0 over 0.5 seconds, and AlphaOnFinished runs when the fade
        // completes.
        if (tt != null)
        {
            Destroy(tt);
        }
        ta = TweenAlpha.Begin(mAnswerEffect, 0.5f, 0);
        ta.AddOnFinished(AlphaOnFinished);

    }
    void AlphaOnFinished()
    {
        if (mIsRight)
        {
            Shake shaker = mEnemyTarget.AddComponent<Shake>();
            shaker.shake("EnemyShake");
            // Hero IDs above 6 have no effect case, so a random 0 to 5 is used instead.
            if (randomHeroID > 6)
            {
                randomHeroID = randomNum(0, 6);
            }
            createEffect(selectEffect(randomHeroID), mEnemyTarget);
        }
        else
        {
            // On a wrong answer the enemy plays "EnemyGain". The enemy effect appears on
            // mHeroTEffect 0.8 seconds later.
            hit(mEnemyHitObj, "EnemyGain");
            CClientApp.get().PlayCommonMusic("sound108", _eSoundLayer.LayerNormal);
            StartCoroutine(WaitForCreate(0.8f));
        }
        Destroy(ta);
    }
    //抽搐一段时间
    IEnumerator WaitForCreate(float time)
    {
        yield return new WaitForSeconds(time);
        createEffect(selectEffect(7), mHeroTEffect);
    }
    public void DestroyEffect()
    {
        if (mIsRight)
        {
            if (mEnemyTarget.GetComponent<Animation>() != null)
            {
                Destroy(mEnemyTarget.GetComponent<Shake>());
                Destroy(mEnemyTarget.GetComponent<Animation>());
            }
        }
    }
    /// <summary>
    /// 英雄被攻击的表现
    /// </summary>
    public void HeroBeFight()
    {
        CClientApp.get().PlayCommonMusic("sound110", _eSoundLayer.LayerNormal);
        // Shakes this whole UI object with the "TitleShake" clip.
        hit(gameObject, "TitleShake");
    }
    /// <summary>
    /// 被攻击事件广播
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="name"></param>
    void hit(GameObject obj, string name)
    {
        Shake shaker = null;
        // An existing Shake is reused. The name is passed to shake only when the object has no
        // Animation yet; otherwise Shake.Play runs.
        if (obj.GetComponent<Shake>() == null)
        {
            shaker = obj.AddComponent<Shake>();
        }
        else {
            shaker = obj.GetComponent<Shake>();
        }
        if (obj.GetComponent<Animation>() == null)
        {
            shaker.shake(name);
        }
        else {
            shaker.Play();
        }

    }

    /// <summary>
    /// 根据ID选择击中的特效
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    string selectEffect(int id)
    {
        string name = string.Empty;
        // IDs 0 and 1 share an effect, as do 5 and 6. ID 7 is the enemy effect, and IDs outside 0
        // to 7 return string.Empty.
        switch (id)
        {
            case 0:
            case 1:
                name = "EffectWuKong";
                break;
            case 2:
                name = "EffectBaJie";
                break;
            case 3:
                name = "EffectSaSeng";
                break;
            case 4:
                name = "EffectXiaoBai";
                break;
            case 5:
            case 6:
                name = "EffectTangSeng";
                break;
            case 7:
                name = "EffectEnemy";
                break;
        }
        return name;
    }
    int randomNum(int a)
    {
        // With one value or none there is nothing to pick, so 0 is returned. Otherwise values from
        // 0 to mChoosedNum-1 are redrawn until one differs from a. Example: mChoosedNum 2 and a 0
        // always return 1.
        if (mChoosedNum <= 1)
        {
            return 0;
        }
        int num = sRandom.Next(0, mChoosedNum);
        if (a == num)
        {
            return randomNum(a);
        }
        else
        {
            return num;
        }
    }
    int randomNum(int start, int end)
    {
        // The upper bound is exclusive, so randomNum(0, 6) yields 0 to 5.
        int num = sRandom.Next(start, end);
        return num;
    }
    /// <summary>
    /// 随机分配内容
    /// </summary>
    /// <param name="myList"></param>
    /// <returns></returns>
    public static string[] ListRandom(string[] myList)
    {
        System.Random seed = new System.Random();
        int index = 0;
        string temp = string.Empty;
        for (int i = 0; i < myList.Length; i++)
        {
            // Each position i swaps with a random position from i to the end, so every order is
            // possible and the array is changed in place.
            index = seed.Next(i, myList.Length);
            if (index != i)
            {
                temp = myList[i];
                myList[i] = myList[index];
                myList[index] = temp;
            }
        }
        return myList;
    }
    #endregion
    /// <summary>
    /// 重置进度条
    /// </summary>
    private void resetNum()
    {
        // Clears the drain flag, the drained amounts and the target drops. The current bar fills
        // are left as they are.
        mIsCheck = false;
        mDeltaHeroHP = 0;
        mDeltaEnemyHP = 0;
        mHeroHp = 0;
        mEnemyHp = 0;
    }
    /// <summary>
    /// 根据类型判断选项的显现 发音的按钮
    /// </summary>
    /// <param name="type"></param>
    void ChangeModeByType(int type)
    {
        if (type == 0)
            mAudio.SetActive(true);
        else
            mAudio.SetActive(false);
    }
    public void IsShowAudio(int type)
    {
        // Audio is offered only for type 0 subjects.
        if (type == 0)
            mAudio.SetActive(true);
        else
            mAudio.SetActive(false);
    }

    #region 进度条接口
    public void HeroHP(float hp)
    {
        // Target drop in fill units, where 1.0 is a full bar. Example: 0.25 makes Update drain
        // about five 0.05 steps once mIsCheck is set.
        mHeroHp = hp;
    }
    public void EnemyHP(float hp)
    {
        mEnemyHp = hp;
    }
    #endregion
    /// <summary>
    /// 设置英雄的碰撞
    /// </summary>
    /// <param name="is_enable"></param>
    public void SetBoxColliderEnable(bool is_enable)
    {
        for (int i = 0; i < mHeros.Count; i++)
        {
            // Heroes without a BoxCollider are skipped.
            if (mHeros[i].GetComponent<BoxCollider>() != null)
            {
                mHeros[i].GetComponent<BoxCollider>().enabled = is_enable;
            }
        }
    }
}
