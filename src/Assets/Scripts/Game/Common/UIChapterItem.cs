/*
 * Drives one chapter button on the chapter map. InitializedData stores the chapter item, looks up
 * the title atlas and switches the sprites, arrow and lock icon to match the chapter's status; a
 * click then records the chapter as the current one, plays a click sound and posts a message that
 * opens the PK game, a buy prompt or the door choice view. Awake must have run before
 * InitializedData, since it finds the number label that InitializedData writes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class UIChapterItem : MonoBehaviour
{
    public UISprite nomalSprite;
    public UISprite HighLightSprite;
    public GameObject ArrowObject;
    public UISprite LockSprite;
    public UISprite titleSprite;
    public UISprite NumberSprite;
    private UIAtlas mCurAtlas;
    private UILabel numberNum;
    public MainLineSmallMapItem mItemData;
    /// <summary>
    /// Holds the chapter id as text, copied from the number label.
    /// </summary>
    public string ID;
    /// <summary>
    /// True only when the status is Locked; set in CheckState.
    /// </summary>
    public bool isClock;

    // 进入汉字Pk模式
    bool isHanZiPK;

    void Awake()
    {
        // Clicks anywhere on the item go to HanldeEnterChapterEvent.
        UIEventListener.Get(this.gameObject).onClick = HanldeEnterChapterEvent;
        this.titleSprite.gameObject.SetActive(true);
        this.NumberSprite.gameObject.SetActive(true);
        this.nomalSprite.gameObject.SetActive(true);
        // The chapter number is the child label named "Number"; the NumberSprite's own renderer is
        // switched off below so only that label shows.
        numberNum = this.NumberSprite.transform.FindChild("Number").GetComponent<UILabel>();
        this.numberNum.gameObject.SetActive(true);
        this.NumberSprite.enabled = false;

    }

    // 初始化状态
    public void InitializedData(MainLineSmallMapItem itemData, bool is_pk_game)
    {
        this.mItemData = itemData;
        // GetCurAtlas reads mItemData, so the item must be stored first.
        GetCurAtlas();
        CheckState(this.mItemData);
        // Appending string.Empty turns the chapter id into text, e.g. chapter 3 shows "3".
        this.numberNum.text = itemData.chapterId + string.Empty; ;
        ID = this.numberNum.text;

        isHanZiPK = is_pk_game;
    }



    private void CheckState(MainLineSmallMapItem itemData)
    {
        // Open and Active use the "_hl" sprites, Close and Locked the "_hide" sprites; Active adds
        // the arrow and Locked the lock icon. A status outside these four changes nothing and
        // leaves isClock as it was.
        switch (itemData.status)
        {
            case MainLineSmallMapItemStatus.Close:
                CloseState(itemData);
                isClock = false;
                break;
            case MainLineSmallMapItemStatus.Locked:
                LockState(itemData);
                isClock = true;
                break;
            case MainLineSmallMapItemStatus.Open:
                HasOpenState(itemData);
                isClock = false;
                break;
            case MainLineSmallMapItemStatus.Active:
                ActiveState(itemData);
                isClock = false;
                break;
        }
    }

    private void GetCurAtlas()
    {
        // The title atlas is found from the highlighted title name and is used for every state,
        // the "_hide" ones included.
        UIAtlas atlists = AtlasManager.Instance.GetChapterTitleBySpriteName(mItemData.titleSpriteName + "_hl");
        mCurAtlas = atlists;
    }


    #region State
    public void HanldeEnterChapterEvent(GameObject go)
    {
        if (this.mItemData != null)
        {
            // Stops whatever plays on the normal sound layer before the click sound starts.
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            PlayerData.curClickChapter = mItemData;
            CClientApp.get().PlayCommonMusic("sound102", _eSoundLayer.LayerNormal);
            // The message payload is [chapterId, status as int].
            List<object> ChapterInfo = new List<object>();
            ChapterInfo.Add(mItemData.chapterId);
            ChapterInfo.Add((int) mItemData.status);
			// PK mode is checked first, so it opens whatever the chapter's status.
			if (isHanZiPK){
                UIMgr.Single().postMsg((int)LocalMessage.EnterHanZiPKGameView, ChapterInfo);
			}
            // 如果是电视机平台
            else if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform) {
                // On TV a locked chapter posts a buy prompt with no payload instead of opening; on
                // other platforms a locked chapter still opens the door choice view.
                if (mItemData.status == MainLineSmallMapItemStatus.Locked) {
                    // 提示用户购买
                    UIMgr.Single().postMsg((int)LocalMessage.NotifyUserToBuyChapter, null);
                } else {
                    UIMgr.Single().postMsg((int)LocalMessage.EnterChooseDoorView, ChapterInfo);
                }
            } else {  
                UIMgr.Single().postMsg((int)LocalMessage.EnterChooseDoorView, ChapterInfo);
            }
        }
        else
            Debug.Log("数据为空，请初始化数据！");
    }


    /// <summary>
    /// 已经开启章节
    /// </summary>
    /// <param name="itemData"></param>
    private void HasOpenState(MainLineSmallMapItem itemData)
    {
        this.titleSprite.atlas = mCurAtlas;
        this.nomalSprite.spriteName = itemData.normalSpriteName + "_hl";
        this.titleSprite.spriteName = itemData.titleSpriteName + "_hl";
        this.HighLightSprite.gameObject.SetActive(false);
        this.ArrowObject.gameObject.SetActive(false);
        this.LockSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// 关闭状态
    /// </summary>
    /// <param name="itemData"></param>
    private void CloseState(MainLineSmallMapItem itemData)
    {
        this.titleSprite.atlas = mCurAtlas;
        this.nomalSprite.spriteName = itemData.normalSpriteName + "_hide";
        this.titleSprite.spriteName = itemData.titleSpriteName + "_hide";
        this.HighLightSprite.gameObject.SetActive(false);
        this.ArrowObject.gameObject.SetActive(false);
        this.LockSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// 激活状态
    /// </summary>
    /// <param name="itemData"></param>
    private void ActiveState(MainLineSmallMapItem itemData)
    {
        this.titleSprite.atlas = mCurAtlas;
        this.nomalSprite.spriteName = itemData.normalSpriteName + "_hl";
        this.titleSprite.spriteName = itemData.titleSpriteName + "_hl";
        this.HighLightSprite.gameObject.SetActive(false);
        this.ArrowObject.gameObject.SetActive(true);
        this.LockSprite.gameObject.SetActive(false);
           
    }

    /// <summary>
    /// 锁定状态
    /// </summary>
    /// <param name="itemData"></param>
    private void LockState(MainLineSmallMapItem itemData)
    {
        this.titleSprite.atlas = mCurAtlas;
        this.nomalSprite.spriteName = itemData.normalSpriteName + "_hide";
        this.titleSprite.spriteName = itemData.titleSpriteName + "_hide";
        this.HighLightSprite.gameObject.SetActive(false);
        this.ArrowObject.gameObject.SetActive(false);
        this.LockSprite.gameObject.SetActive(true);
    } 
    #endregion


	// 消除对其它对象的引用，不然会出现：destroying supposedly destroyed object
    void OnDestroy()
    {
        if (this.nomalSprite != null)
            GameObject.Destroy(nomalSprite.gameObject);
        if (this.HighLightSprite != null)
            GameObject.Destroy(HighLightSprite.gameObject);
        if (this.ArrowObject != null)
            GameObject.Destroy(ArrowObject.gameObject);
        if (this.LockSprite != null)
            GameObject.Destroy(LockSprite.gameObject);
        if (this.titleSprite != null)
            GameObject.Destroy(titleSprite.gameObject);
        if (this.NumberSprite != null)
            GameObject.Destroy(NumberSprite.gameObject);
        if (this.nomalSprite != null)
            GameObject.Destroy(nomalSprite.gameObject);
        if (this.numberNum != null)
            GameObject.Destroy(numberNum.gameObject);
    }

}
