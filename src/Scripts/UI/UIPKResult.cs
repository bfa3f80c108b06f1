/*
 * Shows the result screen after a hero fight: InitData fills the grade and experience labels,
 * plays a win or loss sound and picks a result state, and HeroWinOrFalse turns on the matching
 * effects. Winning states start the experience tweens and chain delayed steps: after 2 seconds
 * fun1 reveals the new experience, and for a level-up fun follows 2 seconds later with the
 * level-up effect. Clicks on the close or map button pass through a 0.5 second delay before
 * message 42 is posted.
 */
using UnityEngine;
/// <summary>
/// 英雄战斗结算页面
/// </summary>
public class UIPKResult : MonoBehaviour {

    //页面点击关闭按钮
    public GameObject mCloseBtn;
	//首地图按钮
	public GameObject mMap;
	public GameObject ExpAddEff;
	public GameObject AddLevelEff;
    public GameObject Win;
    public GameObject False;
    public GameObject AddGradeEff;
    public GameObject CurExpAnim;
    public GameObject ExpAddAnim;
	//头像图片
	public UISprite mHeadIcon;
	
	//结算的状态
	public _eFightResult mFightResult;
	//英雄试炼的等级
	public UILabel mResultLabel;
    //英雄等级
    public UILabel mGrade;
    //经验值
    public UILabel mEXP;
    public UILabel AddExpLable;
    public GameObject mGuide;
	
	
    
	//结算动画字段
	public enum HeroWinFalse
	{
		AddPassLevel = 0,	
		TryAgain = 1,
		AddExp = 2,
	}
	/// <summary>
	/// Records the chosen state so fun1 can tell a level-up from a plain experience gain.
	/// </summary>
	private HeroWinFalse mWinState;
    private bool mIsAddEXP;
    private int mTotalAddEXP = 10;//总增加的EXP
    private int mDeltaExp;//奖励的EXP和增加等级时候的EXP增量
    private int mAddExp;//动画增加的EXP量
    private int mBeforeAddEXP;//动画前EXP
    private int mCurEXP;
    private int mBeforeGrade;
    private int mCurGrade;
    private int mDeltaGrade;


    void Awake()
    {

    }
	void Start () 
	{
		UiHelper.onClick(OnClick,mCloseBtn,mMap);
		// The head icon is set to a fixed sprite from the Heros atlas.
		mHeadIcon.atlas = PKAtlatsManager.Instance.GetUIAtlas("Heros");
		mHeadIcon.spriteName = "76_QiTianDaSheng";
	}
    /// <summary>
    /// 显示新手引导
    /// </summary>
    /// <param name="is_show"></param>
    public void showGuide(bool is_show)
    {
        mGuide.SetActive(is_show);
    }

    private GameObject go;
	public void InitData(int total_add,int before_add_exp,_eFightResult result,int cur_exp,int grade,int before_grade)
	{
        Debug.LogWarning("total_add : " + total_add + "  before_add_exp : " + before_add_exp + "   result : " + result + "   cur_exp : " + cur_exp + "    grade : " + grade);
        mTotalAddEXP = total_add;
        mBeforeAddEXP = before_add_exp;
        // A tenth of the total gain, truncated: 25 gives 2.
        mAddExp = mTotalAddEXP / 10;
        //读取的数据
        mFightResult = result;
        //当前的EXP
        mCurEXP = cur_exp;
        //升级之后的等级
        mCurGrade = grade;
        //升级之前的等级
        mBeforeGrade = before_grade;
        //当前等级
        mGrade.text = grade.ToString();
        CurExpAnim.GetComponent<UILabel>().text = before_add_exp.ToString();
        ExpAddAnim.GetComponent<UILabel>().text = cur_exp.ToString();
        AddExpLable.text = total_add.ToString();
        if (result == _eFightResult.HeroWin)
        {//英雄获胜
            CClientApp.get().PlayCommonMusic("sound105");
            //当前的等级
            if (total_add == 0 && PlayerData.IsNeedGuide() == false)
            {
                HeroWinOrFalse(HeroWinFalse.TryAgain);
            }else
            if (grade > before_grade)
            {
                HeroWinOrFalse(HeroWinFalse.AddPassLevel);
            }
            else if (cur_exp > before_add_exp)//增加经验
            {
                HeroWinOrFalse(HeroWinFalse.AddExp);
            }
        }
        else//失败
        {
            CClientApp.get().PlayCommonMusic("sound106");
            HeroWinOrFalse(HeroWinFalse.TryAgain);
        }
	}
    //战斗完成判断胜负
	public void HeroWinOrFalse(HeroWinFalse  Hwf)
	{
		mWinState = Hwf;
        switch (Hwf)
		{
            case HeroWinFalse.AddPassLevel:
                Win.gameObject.SetActive(true);
				ExpAddEff.gameObject.SetActive(true);
                CurExpAnim.GetComponent<TweenAlpha>().enabled = true;
                CurExpAnim.GetComponent<TweenPosition>().enabled = true;
                UITools.delayDo(2f, fun1, gameObject, true);
				break;
            case HeroWinFalse.TryAgain:
                False.gameObject.SetActive(true);
				break;
			case HeroWinFalse.AddExp:
                Win.gameObject.SetActive(true);
                ExpAddEff.gameObject.SetActive(true);
                CurExpAnim.GetComponent<TweenAlpha>().enabled = true;
                CurExpAnim.GetComponent<TweenPosition>().enabled = true;
                UITools.delayDo(2f, fun1, gameObject, true);
                break;
        }
     }
    //经验数值增加动画
	public void fun()
	{
		ExpAddEff.gameObject.SetActive(false);
		CClientApp.get().PlayCommonMusic("sound111");
        AddGradeEff.gameObject.SetActive(true);
        // The grade label is set to the post-fight grade when the level-up effect appears.
        mGrade.text = mCurGrade.ToString();
	}

    private void fun1()
    {
        ExpAddAnim.gameObject.SetActive(true);
        // Only the level-up path schedules the second delayed step.
        if (mWinState == HeroWinFalse.AddPassLevel)
            UITools.delayDo(2f, fun, gameObject, true);
    }

    private void HanleOnClickEvent()
    {
        // go holds the most recent click, so a second click within the 0.5 seconds replaces the
        // first before this runs.
        if (go == mCloseBtn || go == mMap)
        {
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound102");
            UIMgr.Single().postMsg(42);
        }
    }

    void OnClick(GameObject obj)
    {
        go = obj;
        UITools.delayDo(0.5f, HanleOnClickEvent);
    }

	// Update is called once per frame
	void Update () 
	{
	
	
	}
}
