/*
 * Shows person cards in a scrollable popup grid, with one close button and five tabs that each
 * post a request for a different set of cards. InitData rebuilds the grid through ResetGrid and
 * fills mCardsListDelta. A tab click is handled 0.1 seconds later and then points mCardsList at
 * that list, so keyboard or pad navigation walks the built cards. Awake registers the Move methods
 * in the inherited delegate fields. While cards exist, those methods keep a card index and scroll
 * the panel to each chosen card; with no cards, up and down cycle through mButtons instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICardPerson: PopuUpWindow
{
    public GameObject closeButton;

    public UIPanel uiPanel;

    public UIGrid grid;

    /// <summary>
    /// Tabs restyled by SetColliderBox. The clicked object is matched against them by reference, so
    /// a tab in mButtons must be the same GameObject as its entry here to show as selected.
    /// </summary>
    public List<GameObject> witchButtons;

    private Animation anim;

    #region pad navigation data
    /// <summary>
    /// Index 0 closes the window and indexes 1 to 5 are the tabs. Awake reads six entries, so a
    /// shorter list throws there.
    /// </summary>
    public List<GameObject> mButtons;
    /// <summary>
    /// Cards built by the latest ResetGrid, in grid order. mCardsList is later set to refer to this
    /// same list.
    /// </summary>
    public List<GameObject> mCardsListDelta;
    /// <summary>
    /// Cards that navigation moves through. When it is empty, up and down fall back to mButtons.
    /// </summary>
    public List<GameObject> mCardsList;
    public UICardPersonItem mPersonItem;
    /// <summary>
    /// Position in mButtons, used only while there are no cards.
    /// </summary>
    int mRightCurUpOrDownID = 0;
    /// <summary>
    /// Position in mCardsList. The up and down steps of four treat the grid as rows of four cards.
    /// </summary>
    int mLeftCurMoveID = 0;
    #endregion
    /// <summary>
    /// Hooks the navigation methods into the inherited delegate fields. Clicks on all six mButtons
    /// are routed through onClick, which delays the real handling.
    /// </summary>
    void Awake()
    {
        animGO = transform.FindChild("tween").gameObject;
        ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButton);
        moveUpEvent = new MoveCallBackEventDelegate(MoveUp);
        moveDownEvent = new MoveCallBackEventDelegate(MoveDown);
        moveRightEvent = new MoveCallBackEventDelegate(MoveRight);
        moveLeftEvent = new MoveCallBackEventDelegate(MoveLeft);
        triggerClickEvent
            = new UIKeyBoardBase.TriggerClickEventDelegate(TriggerClickEvent);
        quitItemList
            =new MoveCallBackEventDelegate(PressQuit);
        UiHelper.onClick(onClick, mButtons[0], mButtons[1], mButtons[2], mButtons[3], mButtons[4], mButtons[5]);
        DestoryCallBack = OnDestroy;
    }

    void Start()
    {
    }

    #region API pad navigation

    /// <summary>
    /// Scrolls to and returns the card at the current index, or returns the close button when no
    /// cards are listed.
    /// </summary>
    public GameObject ShowFisrtButton()
    {
        if(mCardsList.Count > 0)
        {
            smoothMoves(mCardsList[mLeftCurMoveID]);
            return mCardsList[mLeftCurMoveID];
        }
        else
        {
            return mButtons[0];
        }
    }
    /// <summary>
    /// Steps one row down. Example with 10 cards: index 3 becomes 7, but index 6 stays 6 because 6
    /// is not below 10 - 4, so this step never leaves the last partial row.
    /// </summary>
    public GameObject MoveDown()
    {
        if(mCardsList.Count > 0)
        {
            if(mLeftCurMoveID < mCardsList.Count - 4)
            {
                mLeftCurMoveID = mLeftCurMoveID + 4;
            }
            if(mLeftCurMoveID >= mCardsList.Count)
            {
                mLeftCurMoveID = 0;
            }
            Debug.LogWarning("mLeftCurMoveID : " + mLeftCurMoveID);
            GameObject go = mCardsList[mLeftCurMoveID];
            smoothMoves(go);
            return go;
        }
        else
        {
            // With no cards, cycles forward through mButtons and wraps from the last entry to 0.
            // Buttons are returned without scrolling.
            mRightCurUpOrDownID++;
            if(mRightCurUpOrDownID >= mButtons.Count)
            {
                mRightCurUpOrDownID = 0;
            }
            GameObject go = mButtons[mRightCurUpOrDownID];
            return go;
        }
    }
    /// <summary>
    /// Steps one row up only when at least four cards come before the index. In the first row (0 to
    /// 3) the index is left unchanged. Example: 7 becomes 3, and 3 stays 3.
    /// </summary>
    public GameObject MoveUp()
    {
        if(mCardsList.Count > 0)
        {
            if(mLeftCurMoveID >= 4)
            {
                mLeftCurMoveID = mLeftCurMoveID - 4;
            }
            if(mLeftCurMoveID < 0)
            {
                mLeftCurMoveID = mCardsList.Count - 1;
            }
            GameObject go = mCardsList[mLeftCurMoveID];
            smoothMoves(go);
            return go;
        }
        else
        {
            // Cycles backward through mButtons, wrapping from 0 to the last entry.
            mRightCurUpOrDownID--;
            if(mRightCurUpOrDownID < 0)
            {
                mRightCurUpOrDownID = mButtons.Count - 1;
            }
            GameObject go = mButtons[mRightCurUpOrDownID];
            Debug.Log(go.name);
            return go;
        }
    }
    /// <summary>
    /// Moves to the next card, wrapping from the last card to the first. With no cards it returns
    /// null rather than moving among the buttons.
    /// </summary>
    public GameObject MoveRight()
    {
        if(mCardsList.Count > 0)
        {
            mLeftCurMoveID++;
            if(mLeftCurMoveID >= mCardsList.Count)
            {
                mLeftCurMoveID = 0;
            }
            GameObject _go = mCardsList[mLeftCurMoveID].gameObject;
            smoothMoves(_go);
            return _go;
        }
        else
            return null;
    }
    /// <summary>
    /// Moves to the previous card, wrapping from the first to the last. Returns null when there are
    /// no cards.
    /// </summary>
    public GameObject MoveLeft()
    {
        if(mCardsList.Count > 0)
        {
            mLeftCurMoveID--;
            if(mLeftCurMoveID < 0)
            {
                mLeftCurMoveID = mCardsList.Count - 1;
            }
            GameObject _go = mCardsList[mLeftCurMoveID].gameObject;
            smoothMoves(_go);
            return _go;
        }
        else
            return null;
    }
    /// <summary>
    /// Leaves the card grid: empties mCardsList, resets both indexes and returns the close button.
    /// Once mCardsList refers to mCardsListDelta, this Clear empties that list too, while the card
    /// objects stay in the grid.
    /// </summary>
    public GameObject PressQuit()
    {
        mCardsList.Clear();
        mRightCurUpOrDownID = 0;
        mLeftCurMoveID = 0;
        return ShowFisrtButton();
    }

    /// <summary>
    /// A confirm press on a card goes to that card's own UICardPersonItem. Anything else goes
    /// through onClick, so it is handled after the same 0.1 second delay as a click.
    /// </summary>
    public void TriggerClickEvent(GameObject go)
    {
        UICardPersonItem tmp = go.GetComponent<UICardPersonItem>();
        if(tmp != null)
        {
            tmp.HandleClickButton(go);
        }
        else
        {
            onClick(go);
        }
    }
    #endregion

    /// <summary>
    /// Resets the card index to the first card and puts the corner border on it. With an empty list
    /// nothing is marked, and the panel is not scrolled.
    /// </summary>
    void creatFirstBtn()
    {
        mLeftCurMoveID = 0;
        if(mCardsList.Count > 0)
            UIMgr.Single().CreateUICornerBorder(mCardsList[0]);
    }

    /// <summary>
    /// smooth the slider offset;
    /// </summary>
    void smoothMoves(GameObject go)
    {
        // Raises the panel by the card's distance below the grid origin and shifts the clip offset
        // the opposite way, so the clip area follows the card. Example: a card at y = -300 gives
        // panel y 300 and clip offset (0, -300).
        uiPanel.transform.localPosition = new Vector3(uiPanel.transform.localPosition.x, Mathf.Abs(go.transform.localPosition.y), uiPanel.transform.localPosition.z);
        uiPanel.clipOffset = new Vector2(0, go.transform.localPosition.y);
        grid.Reposition();
    }


    void PlayCloseAnimation()
    {
        // Clearing anim first means the load-and-add branch runs on every call, so each call adds
        // a new Animation component with the popDownWindonAnim clip loaded from Resources.
        anim = null;
        if(anim == null)
        {
            AnimationClip clip;
            string clipName = "popDownWindonAnim";
            string path = "Main/Animation/" + clipName;
            clip = Resources.Load(path) as AnimationClip;
            anim = animGO.AddComponent<Animation>();
            anim.AddClip(clip, clipName);
            anim.clip = clip;
        }
        anim.Play();
    }

    /// <summary>
    /// Removes the existing Animation on animGO, then waits one frame so Unity's deferred Destroy
    /// finishes before PlayCloseAnimation adds a new one. The close clip gets one second before the
    /// window is removed.
    /// </summary>
    IEnumerator delayDestroy()
    {
        anim = animGO.GetComponent<Animation>();
        Destroy(anim);
        yield return null;
        PlayCloseAnimation();
        yield return new WaitForSeconds(1f);
        UIMgr.Single().DestroyUI<UICardPerson>();
    }

    /// <summary>
    /// A null list is logged and ignored, leaving the current grid as it is. An empty list clears
    /// the grid.
    /// </summary>
    public void InitData(List<RoleCardItem> list)
    {
        if(list == null)
        {
            Debug.LogError("数据错误");
            return;
        }
        ResetGrid(list);
    }

    /// <summary>
    /// Button saved by onClick for DelaySendClickMessage to read after its delay.
    /// </summary>
    GameObject go;

    /// <summary>
    /// Index 0 closes the window. Each tab clears the card list, marks itself selected and posts
    /// message 0x0C with its tab number (1 to 5). It then points mCardsList at mCardsListDelta and
    /// marks the first card.
    /// </summary>
    void DelaySendClickMessage()
    {
        List<object> datas = new List<object>();
        if(go == mButtons[0])
        {
            Close();
        }
        else if(go == mButtons[1])
        {
            mCardsList.Clear();
            SetColliderBox(go);
            datas.Add(1);
            UIMgr.Single().postMsg(0x0C, datas);
            // Assigns a reference, not a copy, so later ResetGrid calls that refill
            // mCardsListDelta are seen by navigation.
            mCardsList = mCardsListDelta;
            creatFirstBtn();
        }
        else if(go == mButtons[2])
        {
            mCardsList.Clear();
            SetColliderBox(go);
            datas.Add(2);
            UIMgr.Single().postMsg(0x0C, datas);
            mCardsList = mCardsListDelta;
            creatFirstBtn();
        }
        else if(go == mButtons[3])
        {
            mCardsList.Clear();
            SetColliderBox(go);
            datas.Add(3);
            UIMgr.Single().postMsg(0x0C, datas);
            mCardsList = mCardsListDelta;
            creatFirstBtn();
        }
        else if(go == mButtons[4])
        {
            mCardsList.Clear();
            SetColliderBox(go);
            datas.Add(4);
            UIMgr.Single().postMsg(0x0C, datas);
            mCardsList = mCardsListDelta;
            creatFirstBtn();
        }
        else if(go == mButtons[5])
        {
            mCardsList.Clear();
            SetColliderBox(go);
            datas.Add(5);
            UIMgr.Single().postMsg(0x0C, datas);
            mCardsList = mCardsListDelta;
            creatFirstBtn();
        }
    }

    /// <summary>
    /// Saves the button and runs DelaySendClickMessage 0.1 seconds later. A second click within
    /// that time replaces the saved button, so both pending calls act on the later one.
    /// </summary>
    void onClick(GameObject _go)
    {
        go = _go;
        UITools.delayDo(0.1f, DelaySendClickMessage);
    }

    //change data
    void ResetGrid(List<RoleCardItem> datas)
    {
        // Emptied before the old cards are destroyed, so the list never holds destroyed objects.
        mCardsListDelta.Clear();
        foreach(Transform go in grid.transform)
        {
            Destroy(go.gameObject);
        }
        // Destroy is deferred to the end of the frame. Detaching the old cards keeps the later
        // Reposition from laying them out together with the new ones.
        grid.transform.DetachChildren();
        // The scroll is reset to the top before the new cards are added.
        uiPanel.transform.localPosition = Vector3.zero;
        uiPanel.clipOffset = Vector2.zero;

        // Fixed starting corner of the grid in the panel's local space.
        grid.transform.localPosition = new Vector3(-270f, 105, 0f);
        foreach(RoleCardItem item in datas)
        {
            // Creates one prefab instance per data item, named after the item. Each gets the
            // panel's scroll view, so dragging a card scrolls the list.
            GameObject go = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "Item/UICardPersonItem")) as GameObject;
            UICardPersonItem cardItem = go.GetComponent<UICardPersonItem>();
            go.transform.parent = grid.transform;
            go.transform.localPosition = Vector3.one;
            go.transform.localScale = Vector3.one;
            go.name = item.name;
            go.GetComponent<UIDragScrollView>().scrollView = uiPanel.GetComponent<UIScrollView>();
            cardItem.InitData(item);
            mCardsListDelta.Add(go);
        }
        // Lays out the new cards in the order they were added.
        grid.Reposition();
    }

    /// <summary>
    /// Marks the chosen tab and resets the others. Each sprite name keeps the text before its last
    /// underscore and gets a new suffix, e.g. tab_nor becomes tab_sel. A name with no underscore
    /// makes Substring throw.
    /// </summary>
    void SetColliderBox(GameObject go)
    {
        foreach(GameObject _go in witchButtons)
        {
            UISprite sprite = _go.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();

            if(_go == go)
            {
                sprite.spriteName = sprite.spriteName.Substring(0, sprite.spriteName.LastIndexOf('_')) + "_sel";
                // The selected tab's collider is turned off, so it cannot be clicked again until
                // another tab is chosen.
                go.GetComponent<BoxCollider>().enabled = false;
                sprite.width = 160;
                sprite.height = 124;
            }
            else
            {
                _go.GetComponent<BoxCollider>().enabled = true;
                sprite.spriteName = sprite.spriteName.Substring(0, sprite.spriteName.LastIndexOf('_')) + "_nor";
                sprite.width = 100;
                sprite.height = 70;
            }
        }
    }

    /// <summary>
    /// Also assigned to DestoryCallBack in Awake, so the window is removed from UIMgr on that
    /// callback as well as when Unity destroys the object.
    /// </summary>
    void OnDestroy()
    {
        UIMgr.Single().DestroyUI<UICardPerson>();
    }
}
