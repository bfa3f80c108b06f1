/*
 * Builds a horizontally paged PK map: Awake makes one page id per round of seven paid-open
 * chapters and wires the arrow and close buttons, and InitPKMap creates one small-map prefab per
 * id inside the grid. Pages sit 1200 units apart, so page n is shown by moving the grid to x =
 * -1200*n. Outside the new-player guide, ToPosition picks the starting page from PK progress and
 * payment, the arrows page with a 0.2 second fade while their colliders are off, and checkStatus
 * hides each arrow at its end of the range.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIPKMap : MonoBehaviour {

    public UIScrollView mUIScrollView;
    public UIGrid mUIGrid;

    public GameObject mLeftBtn;
    public GameObject mRightBtn;

    public GameObject mCloseBtn;

    private List<int> mHui = new List<int>();//小地图数量

    private ClickMoveBehaviour mClickMoveBehaviour;

    private int mCurNum = 0;

    private bool mIsGuide = false;

    TweenAlpha ta;

    private float mSign;
	// Use this for initialization

    void Awake()
    {
        

        // Rounds up to whole rounds: 15 paid-open chapters give 3 pages, 14 give 2.
        int SelectChapetrOpenRound = ClientGlobalData.ThePayOpenChapter / 7;
        SelectChapetrOpenRound = ClientGlobalData.ThePayOpenChapter % 7 == 0 ? 
            SelectChapetrOpenRound : SelectChapetrOpenRound + 1;
        for (int i = 0; i < SelectChapetrOpenRound; i++)
        {
            mHui.Add(i + 1);
        }

        UiHelper.onClick(OnClick, mLeftBtn, mRightBtn, mCloseBtn);

        mClickMoveBehaviour = mUIScrollView.gameObject.AddComponent<ClickMoveBehaviour>();
        mClickMoveBehaviour.init(mUIScrollView, mUIGrid);

    }
    /// <summary>
    /// 新手引导
    /// </summary>
    public void ShowPKGuide()
    {
        Debug.LogWarning("UIPKMap()::---->ShowPKGuide()");
        if (PlayerData.IsNeedGuide())
            UIMgr.Single().postMsg(49);
    }


	public void InitPKMap()
	{
		// mIsGuide has to be set through showGuide before this call, because ResetGrid reads it
		// for the first page.
		ResetGrid(mHui);
		//音乐
		CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
	}
	
	/// <summary>
    /// 设置所有小地图
    /// </summary>
    /// <param name="hui_data"></param>
    private void ResetGrid(List<int> hui_data)
    {
        foreach (Transform child in mUIGrid.transform)
        {
            Destroy(child.gameObject);
        }
        // Destroy only takes effect at the end of the frame, so the children are detached here to
        // keep Reposition from laying out the old pages together with the new ones.
        mUIGrid.transform.DetachChildren();

        for (int i = 0; i < hui_data.Count; i++)
        {
            GameObject mSmallMap = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath+"UIPKSmallMap")) as GameObject;
            UIPKSmallMap mPKSmallMap = mSmallMap.GetComponent<UIPKSmallMap>();

            mPKSmallMap.InitData(MainLineSmallMap.Instance.GetPKLevelInfo(hui_data[i]));
            if (i == 0)
            {
                mPKSmallMap.showGuide(mIsGuide);
            }
            // Each page is named by its index, and its order under the grid matches that index,
            // which _move relies on through GetChild.
            mSmallMap.name = i.ToString();
            mSmallMap.transform.parent = mUIGrid.transform;
            mSmallMap.transform.localPosition = Vector3.one;
            mSmallMap.transform.localScale = Vector3.one;
        }

        mUIGrid.Reposition();

        // During the guide both arrows are hidden and the grid stays on its first page.
        if (PlayerData.IsNeedGuide())
        {
            mRightBtn.SetActive(false);
            mLeftBtn.SetActive(false);
        }
        else
        {
            ToPosition();
            checkStatus();
        }
      
    }

    /// <summary>
    /// 移动到具体位置
    /// </summary>
    public void ToPosition()
    {
        Debug.LogWarning("ToPosition");
        int PassLevelCur_Pos_1 = PlayerData.pkLevel % 7;


        int PassLevelCur_Pos = 0;
        int PassLevelLock_Pos = 0;

        int PayPowerCur_Pos_1 = ModuleVisibleStateData.Instance.PKPayChapterID % 7;

        int PayPowerLock_Pos = 0;

        // The current page is pkLevel/7, so pkLevel 15 gives page 2.
        if (PassLevelCur_Pos_1 == 0)
        {
            PassLevelCur_Pos = PlayerData.pkLevel / 7;
        }
        else
        {
            PassLevelCur_Pos =  PlayerData.pkLevel / 7;
        }

        // Maps the pay chapter to its zero-based page: 14 gives 14/7-1 = 1, 15 gives 2.
        if (PayPowerCur_Pos_1 == 0)
        {
            PayPowerLock_Pos = ModuleVisibleStateData.Instance.PKPayChapterID / 7 - 1;
        }
        else
        {
            PayPowerLock_Pos = ModuleVisibleStateData.Instance.PKPayChapterID / 7 ;
        }
      
        // Paid players start on their progress page; unpaid players past the pay chapter are held
        // on the pay chapter's page.
        if (PlayerData.hadPayPK == true)//充值
        {
            mCurNum = PassLevelCur_Pos;
        }
        else//未充值
        {
            if (PlayerData.pkLevel > ModuleVisibleStateData.Instance.PKPayChapterID)//设置移动的界面
            {
                mCurNum = PayPowerLock_Pos;
            }
            else
            {
                mCurNum = PassLevelCur_Pos;
            }
                
        }

        Debug.LogWarning("ModuleVisibleStateData.Instance.PKPayChapterID : "+ModuleVisibleStateData.Instance.PKPayChapterID+"       PlayerData.pkLevel : "+PlayerData.pkLevel+"     cur_num :  "+PassLevelCur_Pos+"      lock_num :  "+PayPowerLock_Pos);
        // Page 2 puts the grid at x -2400.
        mUIGrid.transform.localPosition = 1200 * -1 * mCurNum * (new Vector3(1, 0, 0)); 
        mUIGrid.Reposition();
    }

    public void showGuide(bool is_show)
    {
        mIsGuide = is_show;
    }

    /// <summary>
    /// 更改左右按钮状态
    /// </summary>
    private void checkStatus()
    {
        mLeftBtn.SetActive(mCurNum > 0);
        mRightBtn.SetActive(mCurNum < mHui.Count - 1);
    }

    private void OnClick(GameObject obj)
    {
        HideBoxCollider(false);
        // left() and right() run before mCurNum changes, so the fade starts on the page being
        // left, and MoveOnFinished later reads the updated index.
        if (obj == mLeftBtn)
        {
            left();
            mCurNum--;
            CClientApp.get().PlayCommonMusic("sound102");
        }
        else if (obj == mRightBtn)
        {
            right();
            mCurNum++;
            CClientApp.get().PlayCommonMusic("sound102");
        }
        else if (obj == mCloseBtn)
        {
            // Closing resets the page index, stops normal-layer sound and posts message 43.
            mCurNum = 0;
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound102");
            UIMgr.Single().postMsg(43);
        }
        checkStatus();
    }

    public void left()
    {
        _move(-1);
    }

    public void right()
    {
        _move(1);
    }

    private void _move(float sign)
    {

        mSign = sign;
        //UIScrollView 地图拖动效果不理想，所以改成滑动效果

        GameObject obj = mUIGrid.transform.GetChild(mCurNum).gameObject;

        // Reuses the page's TweenAlpha when one is present, so repeated moves do not stack
        // components.
        ta = obj.GetComponent<TweenAlpha>();
        if (ta == null)
        {
            ta = obj.AddComponent<TweenAlpha>();
        }
         //透明度动画
        ta.duration = 0.2f;
        ta.from = 1;
        ta.to = 0;
        ta.PlayForward();


        

        UITools.delayDo(0.2f, MoveOnFinished);
    }

    void MoveOnFinished()
    {
            // Both directions snap the grid to the new page, for example mCurNum 3 gives x -3600,
            // then fade the same tween back in and restore the arrow colliders.
            if (mSign == 1)
            {
                mUIGrid.transform.localPosition = new Vector3(-1200 * mCurNum, 0, 0);
            }
            else if (mSign == -1)
            {
                mUIGrid.transform.localPosition = new Vector3(-1200 * mCurNum, 0, 0);
            }
            

            ta.PlayReverse();//开启透明度动画

            HideBoxCollider(true);

    }

    /// <summary>
    /// 关掉左右按钮的碰撞器
    /// </summary>
    /// <param name="state"></param>
    void HideBoxCollider(bool state)
    {
        mLeftBtn.GetComponent<BoxCollider>().enabled = state;
        mRightBtn.GetComponent<BoxCollider>().enabled = state;
    }

}
