/*
 * Runs a level-select map where a monkey sprite marks the current round or chapter, using chapter
 * items on the TV platform and round (hui) items elsewhere. Clicking an item disables the
 * colliders, flips the monkey to face it and tweens it onto the item's "monkey" child. When that
 * tween ends, an open item triggers a shrink-and-fade that finishes in GoToRoom, while a locked
 * one restores the colliders and the idle bob. Selected ids are saved to PlayerPrefs under keys
 * prefixed with the player's uid.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class UIMonkey : MonoBehaviour
{
    private Transform mTran;
    private TweenPosition tp;
    private TweenTransform tt;
    private TweenScale ts;
    private TweenAlpha ta;
    
    private GameObject CurSelectButton;

    public List<UIHuiItem> huiItems;
    public List<UIChapterItem> mChapterItems;

    //拼图地图背景
    public GameObject map;
    UISprite monkeySprite;

    string mCurHuiId = "1";
    string mCurChapterID = "1";
    private float mapMoveWaitTime;
    private bool waiteMove = false;
    private bool canEnter = false;

    void Awake()
    {
        mTran = transform;
        SetButtonCollider(true);
        monkeySprite = GetComponent<UISprite>();
        mCurHuiId = PlayerData.curRoundIndex + "";
        mCurChapterID = PlayerData.latestCompleteChapter + "";
        // A stored round of 999 resets the saved round key to "1"; a chapter of 999 resets the
        // saved chapter key to the first chapter of the current round, curRoundIndex*7-6, so round
        // 3 gives 15.
        if (mCurHuiId == "999")
        {
            PlayerPrefs.SetString(PlayerData.uid + "_CurHuiId", "1");
        }

        if (mCurChapterID == "999")
        {
            PlayerPrefs.SetString(PlayerData.uid + "_CurChapterID", (PlayerData.curRoundIndex * 7 - 7 + 1).ToString());
        }
    }

    void Start()
    {
        // Only one item list is wired up: chapter items on the TV platform, round items on every
        // other platform.
        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            InitChapterData();
        }
        else
        {
            InitHuiData();
        }
       
      
    }

    void Update()
    {
        // Waits until mapMoveWaitTime, set 0.1 seconds after init, then slides the map left for
        // the later rounds: round 5 to x -700, 6 to -800, 7 to -900; other rounds leave the map
        // where it is.
        if (waiteMove && mapMoveWaitTime < Time.realtimeSinceStartup)
        {
            if (Convert.ToInt32(mCurHuiId) == 5)
            {
                map.transform.localPosition = new Vector3(-700, 0, 0);
            }
            if (Convert.ToInt32(mCurHuiId) == 6)
            {
                map.transform.localPosition = new Vector3(-800, 0, 0);
            }
            if (Convert.ToInt32(mCurHuiId) == 7)
            {
                map.transform.localPosition = new Vector3(-900, 0, 0);
            }
            waiteMove = false;
        }
    }

    public void InitHuiData()
    {
        for (int i = 0; i < huiItems.Count; i++)
        {
            UIHuiItem uiHuiItem = huiItems[i];

            if (i <= 3)
            {
                uiHuiItem.isClock = false;
            }
            else
            {
                uiHuiItem.isClock = false;
            }

            uiHuiItem.SetState();

            UIEventListener.Get(huiItems[i].gameObject).onClick = HandleClickButton;
        }
        // The monkey is placed on the current item before the idle bob starts, because
        // PlayIdleAnimation oscillates around the current local position.
        ShowCurHui(mCurHuiId);
        PlayIdleAnimation();
        mapMoveWaitTime = Time.realtimeSinceStartup + 0.1f;
        waiteMove = true;

    }




    public void InitChapterData()
    {
        for (int i = 0; i < mChapterItems.Count; i++)
        {
            UIChapterItem uiHuiItem = mChapterItems[i];

            if (i <= 3)
            {
                uiHuiItem.isClock = false;
            }
            else
            {
                uiHuiItem.isClock = false;
            }

            UIEventListener.Get(mChapterItems[i].gameObject).onClick = OnClickChapterItem;
        }
        showCurChapter(mCurChapterID);
        PlayIdleAnimation();
        mapMoveWaitTime = Time.realtimeSinceStartup + 0.1f;
        waiteMove = true;
    }


    public void SetCurRoundId(int round_id)
    {
        // Rounds the paid-open chapter count up to whole rounds of seven: 15 gives 2 plus 1 = 3,
        // while 14 gives exactly 2.
        int SelectChapetrOpenRound = ClientGlobalData.ThePayOpenChapter / 7;
        SelectChapetrOpenRound = ClientGlobalData.ThePayOpenChapter % 7 == 0 ? 
            SelectChapetrOpenRound : SelectChapetrOpenRound + 1;
        if (PlayerData.curRoundIndex > SelectChapetrOpenRound)
            PlayerData.curRoundIndex = SelectChapetrOpenRound;
        mCurHuiId = round_id + "";
        PlayerData.curRoundIndex = Convert.ToInt32(mCurHuiId);
        PlayerPrefs.SetString(PlayerData.uid + "_CurHuiId", mCurHuiId);
        ShowCurHui(mCurHuiId);
    }

    public void SetCurChapterId(int chapter_id)
    {
        int SelectChapetrOpenRound = ClientGlobalData.ThePayOpenChapter ;
        // Caps the latest completed chapter at the paid-open chapter before making the given
        // chapter current, saving it and moving the monkey onto it.
        if (PlayerData.latestCompleteChapter > SelectChapetrOpenRound)
        {
            PlayerData.latestCompleteChapter = SelectChapetrOpenRound;
        }
        mCurChapterID = chapter_id + "";
        PlayerData.curPlayChapterIndex = Convert.ToInt32(mCurChapterID);
        PlayerPrefs.SetString(PlayerData.uid + "_CurChapterID", mCurChapterID);
        showCurChapter(mCurChapterID);
    }

    public void HandleClickButton(GameObject go)
    {
        // Ignores clicks from objects without a UIHuiItem; a locked item still draws the monkey to
        // it, but mCurHuiId only changes when the item is unlocked.
        if(go.GetComponent<UIHuiItem>() == null)
        {
            return;
        }
        
        CurSelectButton = go;
        canEnter = !go.GetComponent<UIHuiItem>().isClock;
        if(canEnter)
        {
            mCurHuiId = go.GetComponent<UIHuiItem>().ID;
        }
        MoveTo(CurSelectButton);
        // Colliders stay off until MoveOnFinished or GoToRoom turns them back on, so another click
        // cannot start a second tween mid-move.
        SetButtonCollider(false);
        CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music);
    }

    public void OnClickChapterItem(GameObject go)
    {
        if (go.GetComponent<UIChapterItem>() == null)
        {
            return;
        }

        CurSelectButton = go;
        canEnter = !go.GetComponent<UIChapterItem>().isClock;
        if (canEnter)
        {
            mCurChapterID = go.GetComponent<UIChapterItem>().ID;
        }
        MoveTo(CurSelectButton);
        SetButtonCollider(false);
        CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music);
    }

    void GoToRoom(GameObject go)
    {
        // On the TV platform the scale is reset to one because the exit tween shrank the monkey to
        // zero, and the chapter item handles entry; elsewhere message 4 is posted with the round
        // id and the colliders are re-enabled.
        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            transform.localScale = Vector3.one;
            CurSelectButton.transform.GetComponent<UIChapterItem>().HanldeEnterChapterEvent(go);
        }
        else
        {
            string mHuiID = CurSelectButton.transform.GetComponent<UIHuiItem>().ID;
            List<object> param = new List<object>();
            param.Add(mHuiID);
            UIMgr.Single().postMsg(4, param);
            SetButtonCollider(true);
        }
        
    }

    //待机动画
    public void PlayIdleAnimation()
    {
        mTran.localScale = Vector3.one;
        mTran.GetComponent<UISprite>().color = new Color(255, 255, 255, 255);
        monkeySprite.color = new Color(255, 255, 255, 255);

        // Ping-pongs 4 units below and above the current local position over one second; at y 100
        // it swings between 96 and 104.
        Vector3 from = mTran.localPosition - new Vector3(0, 4, 0);
        Vector3 to = mTran.localPosition + new Vector3(0, 4, 0);

        tp = TweenPosition.Begin(gameObject, 1, to);
        tp.from = from;
        tp.to = to;
        tp.style = (UITweener.Style)(TweenPosition.Style.PingPong);
    }


    //移动到选择的棋盘处
    void MoveTo(GameObject go)
    {
        // Removes the idle position tween so it does not keep moving the object while the
        // transform tween runs.
        if (tp != null) Destroy(tp);
        
        Transform eff = go.transform.FindChild("monkey");

        //转方向
        float direction = mTran.transform.position.x - eff.transform.position.x;
        if (direction > 0)
        {
            mTran.localScale = new Vector3(-1, 1, 1);
            eff.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            mTran.localScale = new Vector3(1, 1, 1);
            eff.localScale = new Vector3(1, 1, 1);
        }


        tt = TweenTransform.Begin(mTran.gameObject, 1, eff);
        tt.AddOnFinished(MoveOnFinished);
    }


    public void ShowCurHui(string id)
    {
        for (int i = 0; i < huiItems.Count; i++)
        {
            UIHuiItem item = huiItems[i];
            // Puts the monkey on the matching item's marker and sets the shader flag on for that
            // item only, off for every other item.
            if (id == item.ID)
            {
                monkeySprite.transform.position = item.transform.FindChild("monkey").position;
                item.SetSpriteShader(true);
            }
            else
            {
                item.SetSpriteShader(false);
            }
        }
    }

    public void showCurChapter(string id)
    {
        for (int i = 0; i < mChapterItems.Count; i++)
        {
            UIChapterItem item = mChapterItems[i];
            if (id == item.ID)
            {
                monkeySprite.transform.position = item.transform.FindChild("monkey").position;
            }
        }
    }

    void MoveOnFinished()
    {
        if (tt != null) Destroy(tt);

        // For an open item, shrinks from 1.5 to 0 and fades alpha to 0 over half a second;
        // ScaleOnFinished then calls GoToRoom and removes both tweens.
        if(canEnter)
        {
            PlayIdleAnimation();

            mTran = transform;

            Vector3 from = new Vector3(1.5f, 1.5f, 1);
            Vector3 to = new Vector3(0, 0, 1);


            ts = TweenScale.Begin(mTran.gameObject, 0.5f, to);
            ts.from = from;
            ts.to = to;
            ts.AddOnFinished(ScaleOnFinished);



            ta = TweenAlpha.Begin(mTran.gameObject, 0.5f, 0);

            PlayerPrefs.SetString(PlayerData.uid + "_CurHuiId", mCurHuiId);
            ShowCurHui(mCurHuiId);
        }
        else
        {
            SetButtonCollider(true);//开启collider
            PlayIdleAnimation();
            Debug.Log("暂时未开放！");
        }
        
    }

    void ScaleOnFinished()
    {
        GoToRoom(CurSelectButton);
        Destroy(ts);
        Destroy(ta);
    }


    void SetButtonCollider(bool state)
    {
        foreach (UIHuiItem item in huiItems)
        {
            item.GetComponent<BoxCollider>().enabled = state;
        }
    }
    void OnDestroy()
    {
        // Destroys the map and item objects along with this screen, skipping entries Unity already
        // reports as destroyed.
        if (map != null) Destroy(map.gameObject);

        for (int i = 0; i < huiItems.Count; i++)
        {
            if (huiItems[i] != null)
                Destroy(huiItems[i].gameObject);
        }

        for (int i = 0; i < mChapterItems.Count; i++)
        {
            if (mChapterItems[i] != null)
                Destroy(mChapterItems[i].gameObject);
        }
    }

}
