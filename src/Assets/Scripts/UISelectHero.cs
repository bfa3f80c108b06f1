/*
 * Hero picker that shows up to 15 heroes directly in a grid. Above 15, it splits them into pages
 * of 15 laid side by side in one row and stepped through with left/right arrows. InitData splits
 * the list through a queue into mHeroList, rebuilds the grid, then updates the arrows and labels.
 * Paging fades out the current page, shifts the grid by 1200 units per page after 0.2 s, then
 * fades the old page back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//主页面选择角色
public class UISelectHero : MonoBehaviour
{
    public UIScrollView mUIScrollView;
    public UIGrid mUIGrid;
    public GameObject mCloseBtn;
    public GameObject mLeftBtn;
    public GameObject mRightBtn;
    public UILabel mTopLabel;
    public UILabel mBottomLabel;
    //点击关闭按钮用来切换角色功能
    private bool mIsClickClose;
    private ClickMoveBehaviour mClickMoveBehaviour;
    /// <summary>
    /// Zero-based index of the visible page. InitData does not reset it; only the close button
    /// does.
    /// </summary>
    private int mCurNum;
    private TweenAlpha ta;
    private float mSign;

    private int mTotalCount;
    private int mAllHeroCount;
    private Queue<HeroItem> mHeroQueue = new Queue<HeroItem>();
    private Dictionary<string, List<HeroItem>> mDictHeros = new Dictionary<string, List<HeroItem>>();
    private List<List<HeroItem>> mHeroList = new List<List<HeroItem>>();

    // Use this for initialization
    void Start()
    {
        UiHelper.onClick(OnClick, mCloseBtn, mLeftBtn, mRightBtn);
    }

    /// <summary>
    /// Shows only the arrows that lead to an existing page. With 3 pages, index 0 shows right only,
    /// index 1 shows both, and index 2 shows left only; a single page hides both.
    /// </summary>
    private void checkStatus()
    {
        if (mCurNum == 0)
        {
            mLeftBtn.SetActive(false);

            if (mHeroList.Count > 1)
            {
                mRightBtn.SetActive(true);
            }
            else
            {
                mRightBtn.SetActive(false);
            }
        }
        else if (mCurNum == (mHeroList.Count - 1))
        {
            mRightBtn.SetActive(false);
            if (mCurNum >= 1)
            {
                mLeftBtn.SetActive(true);
            }
        }
        else
        {
            mRightBtn.SetActive(true);
            mLeftBtn.SetActive(true);
        }
    }

    private void initLabel()
    {
        // The page counter appears only in paged mode: 32 heroes on the second page gives "2/3",
        // while 15 or fewer heroes always give "1/1".
        if (mTotalCount > 15)
        {
            mTopLabel.text = (mCurNum + 1) + "/" + mHeroList.Count;
        }
        else
        {
            mTopLabel.text = 1 + "/" + 1;
        }
        mBottomLabel.text = mTotalCount + "/" + mAllHeroCount;
    }
    //增加按钮关闭 
    private void OnClick(GameObject obj)
    {
        // Every click disables the arrow colliders, and only MoveOnFinished turns them back on,
        // which blocks a second page step during the 0.2 s fade.
        HideBoxCollider(false);
        if (obj == mCloseBtn)
        {
            mCurNum = 0;
            mIsClickClose = true;
            List<object> paramlist = new List<object>();
            paramlist.Add(mIsClickClose);
            UIMgr.Single().postMsg((int)_eUiMsg.HeroNumState, paramlist);
            CClientApp.get().PlayCommonMusic("sound102", _eSoundLayer.LayerNormal);
        }
        else if (obj == mLeftBtn)
        {
            // left() must run before the decrement: _move fades out the page at the old index, and
            // MoveOnFinished later positions the grid from the new index.
            left();
            mCurNum--;
            CClientApp.get().PlayCommonMusic("sound102", _eSoundLayer.LayerNormal);
        }
        else if (obj == mRightBtn)
        {
            right();
            mCurNum++;
            CClientApp.get().PlayCommonMusic("sound102", _eSoundLayer.LayerNormal);
        }
        checkStatus();
        initLabel();
    }

    public void InitData(List<HeroItem> items, int dic_heros)
    {
        mTotalCount = items.Count;
        mAllHeroCount = dic_heros;
        mDictHeros.Clear();
        mHeroQueue.Clear();
        mHeroList.Clear();
        for (int i = 0; i < items.Count; i++)
        {
            mHeroQueue.Enqueue(items[i]);
        }
        // addDic must fill mHeroList before ResetGrid runs, because the paged branch of ResetGrid
        // builds one page object per mHeroList entry, and _move finds pages by that same child
        // order.
        addDic(mHeroQueue);
        ResetGrid(items);
        checkStatus();
    }

    private void ResetGrid(List<HeroItem> items)
    {
        // Destroy only takes effect at the end of the frame, so DetachChildren removes the old
        // entries at once. This keeps them out of Reposition and the GetChild indices.
        foreach (Transform t in mUIGrid.transform)
        {
            Destroy(t.gameObject);
        }
        mUIGrid.transform.DetachChildren();
        if (items.Count > 15)
        {
            UnityEngine.Debug.LogWarning("items.Count : " + items.Count);
            List<HeroItem> list = new List<HeroItem>();
            mUIGrid.gameObject.transform.localPosition = Vector3.zero;
            // Each page cell is 1200 wide, matching the -1200 * mCurNum offset in MoveOnFinished,
            // and up to 20 pages fit on one line.
            mUIGrid.maxPerLine = 20;
            mUIGrid.cellWidth = 1200;
            mUIGrid.cellHeight = 640;
            foreach (List<HeroItem> items1 in mHeroList)
            {
                GameObject o = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "UISelectHeroSmallMap")) as GameObject;
                UISelectHeroSmallMap usesm = o.GetComponent<UISelectHeroSmallMap>();
                usesm.ResetGrid(items1);
                o.transform.parent = mUIGrid.transform;
                o.transform.localPosition = Vector3.one;
                o.transform.localScale = Vector3.one;
            }
            mUIGrid.Reposition();
        }
        else
        {
            mUIGrid.gameObject.transform.localPosition = new Vector3(-260, 122, 0);
            mUIGrid.maxPerLine = 5;
            mUIGrid.cellWidth = 130;
            mUIGrid.cellHeight = 120;

            foreach (HeroItem item in items)
            {
                GameObject o = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "Item/UIHeroItem")) as GameObject;
                UIHeroItem usehi = o.GetComponent<UIHeroItem>();
                usehi.InitData(true, item);
                usehi.SetSpriteSize();
                o.transform.parent = mUIGrid.transform;
                o.transform.localPosition = Vector3.one;
                o.transform.localScale = Vector3.one;
            }
            mUIGrid.Reposition();
        }
        initLabel();
    }

    private void addDic(Queue<HeroItem> items)
    {
        // Takes 15 heroes per recursion until 15 or fewer remain, then adds the rest as a final
        // page. For example, 32 items give pages of 15, 15 and 2, and 0 items give one empty page.
        if (items.Count > 15)
        {
            List<HeroItem> list = new List<HeroItem>();
            for (int i = 0; i < 15; i++)
            {
                list.Add(items.Dequeue());
            }
            mHeroList.Add(list);
            addDic(items);
        }
        else
        {
            List<HeroItem> list = new List<HeroItem>();
            int count = items.Count;
            for (int i = 0; i < count; i++)
            {
                list.Add(items.Dequeue());
            }

            mHeroList.Add(list);
        }
    }
    public void left()
    {
        _move(-1);
    }
    public void right()
    {
        _move(1);
    }

    private void _move(int sign)
    {
        mSign = sign;
        GameObject go = mUIGrid.transform.GetChild(mCurNum).gameObject;
        ta = go.GetComponent<TweenAlpha>();
        if (ta == null)
        {
            ta = go.AddComponent<TweenAlpha>();
        }
        ta.duration = 0.2f;
        ta.from = 1;
        ta.to = 0;
        ta.PlayForward();
        UITools.delayDo(0.2f, MoveOnFinished);
    }

    private void MoveOnFinished()
    {
        Debug.Log("-----------------mSign= " + mSign + " " + mCurNum);
        if (mSign == 1)
        {
            // mCurNum has already changed by the time this runs, so both directions use the same
            // formula. Stepping right from page 0 puts the grid at x = -1200.
            mUIGrid.transform.localPosition = new Vector3(-1200 * mCurNum, 0, 0);
        }
        else if (mSign == -1)
        {
            mUIGrid.transform.localPosition = new Vector3(-1200 * mCurNum, 0, 0);
        }
        // Reversing the tween fades the page that was faded out back to full alpha, so it is
        // visible again when paged back to.
        ta.PlayReverse();
        HideBoxCollider(true);
    }

    private void HideBoxCollider(bool state)
    {
        mLeftBtn.GetComponent<BoxCollider>().enabled = state;
        mRightBtn.GetComponent<BoxCollider>().enabled = state;
    }
}
