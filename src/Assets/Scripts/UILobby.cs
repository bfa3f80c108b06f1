/*
 * Runs the lobby screen: Awake picks the TV or non-TV map panel from the platform type, fills
 * chapter items or the "New" markers, and hands the inherited keyboard-navigation callbacks to its
 * own methods. Mouse clicks through UiHelper.onClick and keyboard clicks through TriggerClickEvent
 * both go through onClick, which stores the object in go and runs HanldeOnClickEvent 0.2 seconds
 * later to post a command or open a UI. Button colliders stay off from Awake until one second
 * after Start. Up and down cycle the buttons list; left and right cycle mapItems and pan the map
 * in pages of four.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SPCmd;

public class UILobby : UIKeyBoardBase
{
	public List<UIChapterItem> mapItems;
	public List<GameObject> buttons;

    public GameObject paintButton;
    public GameObject copyButton;
    public GameObject userCommunityButton;
    public GameObject drawPictrueButton;
    public GameObject SetButton;
    public GameObject LostCityButton;
    public GameObject iconButton;
    public GameObject mask;
    public GameObject girlButton;
    public GameObject oldMonkeyButton;
	public GameObject reXueMonkeyButton;

	public GameObject mDragObj;
    public UIMonkey Monkey;
    public GameObject mMap;
    public UILabel userName;
    public UISprite userIcon;
    public GameObject Mask;
    public UILabel ShellCount;
    public GameObject mNotTVMap;//非电视地图面板
    public GameObject mTVMap;//电视地图面板

    public GameObject mGuide;

	/// <summary>
	/// -1 so the first MoveRight lands on mapItems[0]; curUpOrDownID starts at 0, so the first
	/// MoveDown returns buttons[1].
	/// </summary>
	private int curRightOrLeftID = -1;
	private int curUpOrDownID;

    /// <summary>
    /// Last clicked object, written by onClick and read by HanldeOnClickEvent after its delay.
    /// </summary>
    private GameObject go;

	void Awake()
    {
		// Colliders stay off until delayDo turns them back on one second after Start.
		SetButtonCollider(false);
		userName.text = string.Empty;
		userIcon.spriteName = "shiHou-head";
		ShowFisrtButtonEvent = new MoveCallBackEventDelegate (ShowFisrtButton);
	    moveUpEvent = new MoveCallBackEventDelegate (MoveUp);
		moveDownEvent = new MoveCallBackEventDelegate (MoveDown);
		moveRightEvent = new MoveCallBackEventDelegate (MoveRight);
		moveLeftEvent = new MoveCallBackEventDelegate (MoveLeft);
        triggerClickEvent = new TriggerClickEventDelegate(TriggerClickEvent);

        mask.SetActive(false);

        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            mTVMap.SetActive(true);
            mNotTVMap.SetActive(false);
            InitChapterMapData();
        }
        else
        {
            mTVMap.SetActive(false);
            mNotTVMap.SetActive(true);
            InitData();
        }
	}

	void Start ()
    {
        UiHelper.onClick(onClick, reXueMonkeyButton, paintButton, copyButton, userCommunityButton, drawPictrueButton, LostCityButton, SetButton, girlButton, oldMonkeyButton, iconButton);
        StartCoroutine(delayDo());
        CClientApp.get().PlayCommonMusic("sound89", _eSoundLayer.Background);

        copyButton.gameObject.SetActive(ModuleVisibleStateData.Instance.InvitationCodeState);
        paintButton.gameObject.SetActive(ModuleVisibleStateData.Instance.IsShowActivity);

        // The festival effect runs only if the flag is set and at least one play is left;
        // CreateChildrenEffect clears the flag afterwards.
        if (ModuleVisibleStateData.Instance.IsPlayFestival&&ModuleVisibleStateData.Instance.ShowLiuYiFestivalTimes>0)
        {
            CreateChildrenEffect(ModuleVisibleStateData.Instance.ShowLiuYiFestivalTimes);
        }
        LocalDataMgr.Instance.SetMusicVolume(0.3f);
    }

    public void showGuide(bool is_show)
    {
        mGuide.SetActive(is_show);
    }

    public void ShowPKGuide(string audio)
    {
        // Only when guidance is needed: posts the guide command, stops normal-layer sounds, then
        // plays "sound" plus the given id, e.g. "122" gives "sound122".
        if (PlayerData.IsNeedGuide())
        {
            UIMgr.Single().postMsg((int)CMD.CMD_LOBBY_GUIDE, null);


            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound" + audio, _eSoundLayer.LayerNormal);
        }
    }

	public void InitData()
	{
        // The "New" marker shows when the chapter stored at the last visit is below the latest
        // completed one, e.g. stored 3 and latest 5 shows it; clicking the button stores the
        // latest value, hiding it until another chapter is completed.
        int wordClassicChapterId = LocalDataMgr.Instance.NextOpenWordCardChapterId;
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i].name == "OldMonkeybutton")
            {
                bool flag = wordClassicChapterId < PlayerData.latestCompleteChapter;                // 是否小于记录的章节
                buttons[i].transform.FindChild("New").gameObject.SetActive(flag);
                break;
            }
        }

        int roleCardChapterId = LocalDataMgr.Instance.NextOpenRoleCardChapterId;
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i].name == "GirlUIbutton")
            {
                bool flag = roleCardChapterId < PlayerData.latestCompleteChapter;                // 是否小于记录的章节
                buttons[i].transform.FindChild("New").gameObject.SetActive(flag);
                break;
            }
        }
	}

    public void InitChapterMapData()
    {
        List<MainLineSmallMapItem> list = MainLineSmallMap.Instance.GetMainLineSmallInfo(PlayerData.curRoundIndex);
        if (list != null)
        {
            // Entry i goes to mapItems[i], so mapItems must hold at least as many items as the
            // list; a null list leaves the items untouched.
            for (int i = 0; i < list.Count; i++)
            {
                UIChapterItem chapterItem = mapItems[i];
                chapterItem.InitializedData(list[i], false);
            }
        }
    }

    public void CreateChildrenEffect(int playTimes)
    {
        GameObject effect = Instantiate(Resources.Load("Effect/ParticleForChildren")) as GameObject;
        effect.transform.parent = this.transform;

        EffectForFestival effectCtrl = effect.GetComponent<EffectForFestival>();
        effectCtrl.InitData(playTimes);

        effect.transform.localScale = Vector3.one;
        effect.name = "effect";

        // Cleared so the effect is not created again while the flag stays false.
        ModuleVisibleStateData.Instance.IsPlayFestival = false;
    }

    public GameObject ShowFisrtButton()
	{
		return iconButton;
	}

	GameObject MoveDown()
	{
		curUpOrDownID++;
		// Wraps from the last button back to the first; MoveUp wraps the other way.
		if(curUpOrDownID>=buttons.Count)
    	{
    		curUpOrDownID=0;
    	}
		GameObject obj = buttons[curUpOrDownID];
		return obj;
	}
	
    GameObject MoveUp()
	{
		curUpOrDownID--;
		
		if(curUpOrDownID<0)
    	{
    		curUpOrDownID = buttons.Count - 1;
    	}
		GameObject obj= buttons[curUpOrDownID];
		return obj;
	}

	GameObject MoveRight()
	{
		curRightOrLeftID ++;
		// Wraps around the chapter items; ToPosition then moves the map to the page holding the
		// new item.
		if(curRightOrLeftID>= mapItems.Count)
		{
			curRightOrLeftID = 0;
		}
		GameObject obj = mapItems[curRightOrLeftID].gameObject;
		ToPosition();
		return obj;
	}

	GameObject MoveLeft()
	{
		curRightOrLeftID --;
		// Going left from the initial -1 wraps straight to the last item.
		if(curRightOrLeftID<0)
		{
			curRightOrLeftID = mapItems.Count-1;
		}
		GameObject obj = mapItems[curRightOrLeftID].gameObject;
		ToPosition();

		return obj;
	}

	public void ToPosition ()
	{
		// Items 0–3 sit on the first 1024-unit page and 4–7 on the second; for index 8 or more the
		// position is left as it is. Example: index 5 sets x to -1024.
		if(curRightOrLeftID<4)
		{
			mMap.transform.localPosition = Vector2.zero;
		}else if(curRightOrLeftID <8)
		{
			mMap.transform.localPosition = new Vector2(-1024, 0);
		}
		
		// The resulting map position is handed to the drag monitor's OnDrag with its start and
		// pressed flags set.
		mDragObj.GetComponent<UIDrageMapMonitor>().isStartDrag = true;
		mDragObj.GetComponent<UIDrageMapMonitor>().isPressed = true;
		mDragObj.GetComponent<UIDrageMapMonitor>().OnDrag(mMap.transform.localPosition);
	}

    void TriggerClickEvent(GameObject go)
    {
        // Keyboard confirmation reuses the mouse path and also passes the object to the monkey's
        // button and chapter handlers.
        onClick(go);
        Monkey.HandleClickButton(go);
        Monkey.OnClickChapterItem(go);
    }

	public void SetMaskVisible(bool is_visible)
	{
        Mask.gameObject.SetActive(is_visible);
	}
	
	public void SetUserData(string name, string playerIconName, int shell_count)
	{
		userName.enabled = true;
		userName.text = name;
		userIcon.spriteName = playerIconName;
		// Appending an empty string turns the count into its text.
		ShellCount.text = shell_count + string.Empty;
	}

    public void InitMonkeyPosition(int round_id)
    {
        Monkey.SetCurRoundId(round_id);
    }

    public void InitMonkeyPositionByChapter(int chapter_id)
    {
        Monkey.SetCurChapterId(chapter_id);
    }

    public void HanldeOnClickEvent()
    {
        // The click sound plays before the branch, for every click, including objects matching
        // none of the buttons.
        CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music, _eSoundLayer.LayerNormal);
        if (go == paintButton)
        {
            UIMgr.Single().CreateOrGetUI<WebViewHelper>(ClientGlobalData.UIPrefabPath + "UIActivity");
        }
        else if (go == copyButton)
        {
            UIMgr.Single().postMsg((int)CMD.CMD_COPY_INVITATIONCODE, null);
        }
        else if (go == userCommunityButton)
        {
            UIGameIntroduce ui = UIMgr.Single().CreateOrGetUI<UIGameIntroduce>(ClientGlobalData.UIPrefabPath + "UIGameIntroduce");
            ui.TurnPage(0);
        }
        else if (go == drawPictrueButton)
        {
            UIMgr.Single().postMsg((int)CMD.CMD_CHOOSEPLAYMODE, null);
        }
        else if (go == SetButton)
        {
            // Outside the TV platform this opens the family control UI; on TV it posts the
            // bind-device command instead.
            if (ClientRoot.get().gamePlatformType != GamePlatformType.TV_Set_Platform)
            {
                UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
            }
            else
            {
                UIMgr.Single().postMsg((int)CMD.CMD_ShowBindDevice, null);
            }
        }
        else if (go == LostCityButton)
        {
            // The guide runs first, so its command and sound go out before the lost city command.
            ShowPKGuide("122");
            UIMgr.Single().postMsg((int)CMD.CMD_ENTER_LOST_CITY, null);
        }
        else if (go == oldMonkeyButton)
        {
            List<System.Object> list = new List<System.Object>();
            list.Add((int)LOAD_ROUND_INFO_TYPE.ENUM_LRIT_WORD_SCENE);
            UIMgr.Single().postMsg((int)CMD.CMD_LOBBY_LOAD_WORD_DATA, list);
            // Hides the marker and stores the latest completed chapter so InitData keeps it hidden
            // on the next lobby load.
            go.transform.FindChild("New").gameObject.SetActive(false);
            LocalDataMgr.Instance.NextOpenWordCardChapterId = PlayerData.latestCompleteChapter;            // 修改时候记录值
        }
        else if (go == girlButton)
        {
            List<System.Object> list = new List<System.Object>();
            list.Add((int)LOAD_ROUND_INFO_TYPE.ENUM_LRIT_ROLECARD);
            UIMgr.Single().postMsg((int)CMD.CMD_LOBBY_LOAD_DATA, list);
            go.transform.FindChild("New").gameObject.SetActive(false);
            // Same marker bookkeeping as above, for the role card chapter.
            LocalDataMgr.Instance.NextOpenRoleCardChapterId = PlayerData.latestCompleteChapter;            // 修改时候记录值
        }
        else if (go == iconButton)
        {
            UIMgr.Single().postMsg((int)CMD.CMD_CHOOSEPLAYER, null);
        }
		else if (go == reXueMonkeyButton)
		{
			Debug.Log ("---热血猴---");
			UIMgr.Single().postMsg(_MSG_DEFINE_.MSG_OP_ENTER_STORY, null);//绘本馆
		}
    }

    void onClick(GameObject _go)
    {
        // go is shared: the delayed handler reads whatever object it holds when it runs.
        go = _go;
        UITools.delayDo(0.2f, HanldeOnClickEvent, null, false);
    }

    IEnumerator delayDo()
    {
        yield return new WaitForSeconds(1f);
        SetButtonCollider(true);
    }

    private void SetButtonCollider( bool state)
    {
        // Covers eight buttons; iconButton and reXueMonkeyButton are not touched here and keep
        // their colliders as they are.
        paintButton.GetComponent<BoxCollider>().enabled = state;
        copyButton.GetComponent<BoxCollider>().enabled = state;
        userCommunityButton.GetComponent<BoxCollider>().enabled = state;
        drawPictrueButton.GetComponent<BoxCollider>().enabled = state;
        SetButton.GetComponent<BoxCollider>().enabled = state;
        girlButton.GetComponent<BoxCollider>().enabled = state;
        oldMonkeyButton.GetComponent<BoxCollider>().enabled = state;
        LostCityButton.GetComponent<BoxCollider>().enabled = state;
    }

    void OnDestroy()
    {
        // Destroys each chapter item; the buttons list is only cleared, and the separately
        // referenced objects below are destroyed when not null.
        for (int i = 0; i < mapItems.Count; i++)
        {
            UIChapterItem item = mapItems[i];
            Destroy(item.gameObject);
        }

        buttons.Clear();

        if (paintButton != null)
        {
            Destroy(paintButton.gameObject);
        }

        if (copyButton != null)
        {
            Destroy(copyButton.gameObject);
        }

        if (userCommunityButton != null)
        {
            Destroy(userCommunityButton.gameObject);
        }

        if (drawPictrueButton != null)
        {
            Destroy(drawPictrueButton.gameObject);
        }

        if (SetButton != null)
        {
            Destroy(SetButton.gameObject);
        }

        if (LostCityButton != null)
        {
            Destroy(LostCityButton.gameObject);
        }

        if (iconButton != null)
        {
            Destroy(iconButton.gameObject);
        }

        if (mask != null)
        {
            Destroy(mask.gameObject);
        }

        if (oldMonkeyButton != null)
        {
            Destroy(oldMonkeyButton.gameObject);
        }

        if (mDragObj != null)
        {
            Destroy(mDragObj.gameObject);
        }

        if (mMap != null)
        {
            Destroy(mMap.gameObject);
        }

        if (userName != null)
        {
            Destroy(userName.gameObject);
        }

        if (userIcon != null)
        {
            Destroy(userIcon.gameObject);
        }

        if (Mask != null)
        {
            Destroy(Mask.gameObject);
        }

        if (ShellCount != null)
        {
            Destroy(ShellCount.gameObject);

        }
        if (mNotTVMap != null)
        {
            Destroy(mNotTVMap.gameObject);
        }

        if (mTVMap != null)
        {
            Destroy(mTVMap.gameObject);
        }

    }



}
