/*
 * Runs a listen-and-choose game over one chapter's words. Start builds one ClickSoundData per word
 * and a pool of their indices, and ReplayGame starts a round. In each round DelayPlayGame draws an
 * unused target, shows its character on a label that follows curWord, and loads the target plus
 * two other words into the music buttons. Clicks arrive through ResponseClickMusicButtonEvent: a
 * first click plays the word's audio, and a second compares the button's index with the target and
 * reports Success or Failed through callBack. When the pool is empty, GameOver is reported and the
 * object deactivates.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Text;
using System;

public class SelectSoundMgr : UIKeyBoardBase
{
    public static SelectSoundMgr Instance;
    public List<GameObject> buttons;
    public List<ClickMusicButton> musicButtons;
    private List<ClickSoundData> soundDataList;
    /// <summary>
    /// Id of the word the player must find this round; it is -1 until the first draw and again once
    /// the pool is exhausted.
    /// </summary>
    private int targetIndex = -1;
    public int chapterID;
    public SpriteRenderer curWord;
    private UILabel CurWordLabel;
    private float WaitTime = 50;
    public bool showGuide;
    public bool ChangeProgressTipPosition;
    public Vector3 postion;
    private int curUpOrDownID = -1;
    private int curRightOrLeftID = -1;
    UILabel progressTips;

    private Sprite waitingSprite;
    private Sprite wrongSprite;
    private Sprite selectSprite;

    private float times;

    private bool CanUpadte = false;

    public ClickWordResultDelegate callBack;

    private CreateNoSameRandom CreateNoSameRandom;

    private List<Sprite> waitSprites;

    private UnityEngine.Object textMeshObject;
    private TextMesh tm;
    private Font defaultFont;

    /// <summary>
    /// Set by the first ReplayGame so the intro sound plays only once per component.
    /// </summary>
    private bool PlayMusic;
    
    void Awake()
    {
        textMeshObject = Resources.Load("GUI/Prefabs/TextMesh");
        // buttons mirrors musicButtons in the same order, so the keyboard index and the round's
        // button index point at the same button.
        buttons = new List<GameObject>();
        foreach (var i in musicButtons)
            buttons.Add(i.gameObject);

        Instance = this;
        ShowFisrtButtonEvent = ShowFisrtButtonCallBack;
        moveRightEvent = MoveRightCallBack;
        moveLeftEvent = MoveLeftCallBack;
        triggerClickEvent = TriggerClickEventCallBack;

        soundDataList = new List<ClickSoundData>();

        // Guidance is on for chapters below 8. chapterID must already hold its inspector value
        // here, and DelayPlayGame clears the flag after the first round.
        showGuide = chapterID  < 8 ? true : false;

        waitingSprite = Resources.Load<Sprite>("MusicButton/btn_Waiting");
        wrongSprite = Resources.Load<Sprite>("MusicButton/btn_Wrong");
        selectSprite = Resources.Load<Sprite>("MusicButton/btn_Reading");

        curWord.transform.parent.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("MusicButton/wordBg");

        waitSprites = new List<Sprite>();

        // Seven wait-animation frames, btn_Sound_0 to btn_Sound_6, which are handed to every
        // button each round.
        for (int i = 0; i < 7; i++)
        {
            waitSprites.Add(Resources.Load<Sprite>("MusicButton/WaitingAnime/btn_Sound_" + i));
        }

        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");


        // The label is parented to UiCamera rather than to this object, and FollowTarge keeps it
        // over curWord, so OnDisable and OnDestroy must hide and destroy it explicitly.
        GameObject wordLabel = GameObject.Instantiate(Resources.Load("GUI/Prefabs/WordLabel")) as GameObject;
        CurWordLabel = wordLabel.GetComponent<UILabel>();
        CurWordLabel.transform.parent = GameObject.Find("UiCamera").gameObject.transform;
        CurWordLabel.transform.localPosition = Vector3.zero;
        CurWordLabel.transform.localScale = Vector3.one;
        CurWordLabel.gameObject.GetComponent<FollowTarge>().target = curWord.transform;
        CurWordLabel.text = string.Empty;
    }

    public GameObject ShowFisrtButtonCallBack()
    {
        return buttons[0];
    }

    /// <summary>
    /// curRightOrLeftID starts at -1, so the first right move selects index 0. Moving past the end
    /// wraps: with 3 buttons, index 2 becomes 3 and then wraps to 0.
    /// </summary>
    private GameObject MoveRightCallBack()
    {
        curRightOrLeftID = curRightOrLeftID + 1;
        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        var button = buttons[curRightOrLeftID];
        Debug.Log(button.name);
        return button;
    }

    /// <summary>
    /// Mirror of MoveRightCallBack: the first left move goes from -1 to -2, which wraps to the last
    /// button, Count - 1.
    /// </summary>
    private GameObject MoveLeftCallBack()
    {
        curRightOrLeftID = curRightOrLeftID - 1;
        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }
        var button = buttons[curRightOrLeftID];
        Debug.Log(button.name);
        return button;
    }
    private void TriggerClickEventCallBack(GameObject go)
    {
        go.GetComponent<ClickMusicButton>().OnMouseDown();
    }

    void Start()
    {
        var list = GameWordConfig.Instance.GetGameWordItems(chapterID);
        string atlasPath = "MainLine/Word/" + chapterID + "/";
        string pingyingatlasPath = "MainLine/Word/" + chapterID + "/PingYing/";

        soundDataList.Clear();

        foreach (var i in list)
        {
            // Words with wordId above 6 are logged and skipped. id is wordId - 1, and later code
            // indexes soundDataList by id, so the kept words must be listed in wordId order
            // starting at 1.
            if (i.wordId <= 6)
            {
                ClickSoundData data = new ClickSoundData();
                data.id = i.wordId - 1;
                data.TartegSprite = Resources.Load<Sprite>(atlasPath + i.wordsprite);
                WordCardItem wordCard = ZiCard.Instance.GetZiCardInfoByWordSpriteName(i.wordsprite);
                string wordName = string.Empty;
                if (wordCard != null)
                {
                    // Only the first character of the card's name is shown; if no card is found,
                    // the name stays empty.
                    wordName = wordCard.name[0].ToString();
                }
                data.wordName = wordName;

                data.pingyiSprite = Resources.Load<Sprite>(pingyingatlasPath + i.pingYingSprite);
                data.pingYingName = ZiCard.Instance.getZiCardInfo(i.ziCardId).pinYing;
                data.musicID = i.musicID;
                data.DuoYingID = i.duoYingID;
                
                
                soundDataList.Add(data);
            }
            else
            {
                Debug.LogError("游戏二配置出错！！！");
            }
        }

        // Builds the index string "0,1,...,n-1", for example "0,1,2,3,4,5" for six words, which
        // CreateNoSameRandom parses into the pool of targets still to ask.
        StringBuilder stb = new StringBuilder();
        for (int i = 0; i < soundDataList.Count; i++)
        {
            stb.Append(i);
            if (i < soundDataList.Count - 1)
            {
                stb.Append(",");
            }
        }
        CreateNoSameRandom = new CreateNoSameRandom(stb.ToString());
        foreach (var i in musicButtons)
        {
            i.manager = this;
            i.soundButtonSprite.sprite = waitingSprite;
        }
        CanUpadte = true;

        // The coroutine draws the first target before its first yield, so the progress label
        // created a second later already counts that draw, for example 1/6.
        ReplayGame();
        StartCoroutine("DelayCreateLable");
    }
    public void SetGuide(bool isGuide)
    {
        showGuide = isGuide;
	}

    IEnumerator DelayCreateLable()
    {
        yield return new WaitForSeconds(1f);
        GameObject gameObject = GameObject.Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "UiProgressTips")) as GameObject;
        progressTips = gameObject.GetComponent<UILabel>();
        progressTips.transform.parent = GameObject.Find("UiCamera").gameObject.transform;
        progressTips.transform.localScale = Vector3.one;

        // Maps curWord's world position to screen space through the main camera and back through
        // the UI camera, flattens z, then moves the label 90 local units below the word;
        // ChangeProgressTipPosition replaces all of this with postion.
        Vector3 pt = Camera.main.WorldToScreenPoint(curWord.transform.position);
        Vector3 ff = UICamera.mainCamera.ScreenToWorldPoint(pt);
        ff = new Vector3(ff.x, ff.y, 0);
        progressTips.transform.position = ff;
        progressTips.transform.localPosition = progressTips.transform.localPosition + new Vector3(0f, -90f, 0f);
        progressTips.text = (soundDataList.Count - CreateNoSameRandom.getLengh()) + "/" + soundDataList.Count;
        if (ChangeProgressTipPosition)
        {
            progressTips.transform.localPosition = postion;
        }
        
    }

    public void ReplayGame()
    {
        // Only the first call plays sound93 and waits the length it returns before enabling the
        // buttons; later rounds start with no delay.
        if (!PlayMusic)
        {
        PlayMusic = true;

            var times = CClientApp.get().PlayCommonMusic("sound93", _eSoundLayer.LayerNormal);
        StartCoroutine(DelayPlayGame(times));
        }
        else
        {
            StartCoroutine(DelayPlayGame(0f));
        }
    }

    IEnumerator DelayPlayGame(float time)
    {
        // Each draw removes the value from the pool, so no word is asked twice; -1 means every
        // word has been asked.
        targetIndex = CreateNoSameRandom.GetNextNumber();
        if (progressTips != null)
        {
            progressTips.text = (soundDataList.Count - CreateNoSameRandom.getLengh()) + "/" + soundDataList.Count;
        }

        if (targetIndex == -1)
        {
            Debug.Log("Game Over");
            if (callBack != null)
            {
                callBack(GameResultType.GameOver);
            }
            // Deactivating runs OnDisable, which hides the two labels parented under UiCamera.
            this.gameObject.SetActive(false);
            yield break;
        }

        for (int i = 0; i < soundDataList.Count; i++)
        {
            if (targetIndex == soundDataList[i].id)
            {
                // Indexes soundDataList by targetIndex, which relies on each entry's id matching
                // its position.
                CurWordLabel.text = soundDataList[targetIndex].wordName;
                // For these five characters, the label's current font is saved and ClientRoot's
                // font is used. Any other character restores the saved font once one has been
                // saved.
                if (CurWordLabel.text == "虎" || CurWordLabel.text == "画" || CurWordLabel.text == "沉" || CurWordLabel.text == "亮" || CurWordLabel.text == "喝")
                {
                    defaultFont = CurWordLabel.trueTypeFont;
                    CurWordLabel.trueTypeFont = ClientRoot.get().font;
                }
                else if (defaultFont != null)
                {
                    CurWordLabel.trueTypeFont = defaultFont;
                }
                break;
            }
        }
        List<int> numList = new List<int>();
        string deubg = string.Empty;
        // numList holds every id except the target, as candidates for the other two buttons.
        for (int i = 0; i < soundDataList.Count; i++)
        {
            if (soundDataList[i].id != targetIndex)
            {
                numList.Add(soundDataList[i].id);
                deubg += "  " + soundDataList[i].id;
            }
        }

        List<int> curShowList = new List<int>();
        curShowList.Add(targetIndex);

        int findCount = 2;

        // Picks two distractors at random. A candidate that shares a DuoYingID with an id already
        // chosen is rejected but left in numList, so the loop only ends if at least two acceptable
        // candidates exist.
        while (findCount > 0)
        {
            int index = UnityEngine.Random.Range(0, numList.Count);
            int value = numList[index];
            if(!CheckDuoYingZi(curShowList, value))
            {
                curShowList.Add(value);
                numList.RemoveAt(index);
                findCount--;
            }
        }



        // Sorting places the target among the choices by id order rather than always first; for
        // example, target 4 with picks 1 and 5 gives 1, 4, 5.
        curShowList.Sort();
        string bugStr = string.Empty;
        foreach (var j in curShowList)
        {
            bugStr = bugStr + " " + j;
        }
        Debug.Log(bugStr);

        // Each button reads curShowList[i], so there can be no more music buttons than the three
        // ids chosen.
        for (int i = 0; i < musicButtons.Count; i++)
        {
            ClickMusicButton cm = musicButtons[i];
            cm.soundButtonSprite.sprite = waitingSprite;
            cm.ReSetData(getDataByID(curShowList[i]), waitSprites);
        }
        numList.Clear();
        curShowList.Clear();
        DisableWords();//关闭点击按钮  
        yield return new WaitForSeconds(time);

        for (int i = 0; i < musicButtons.Count; i++)
        {
            ClickMusicButton cm = musicButtons[i];
            // In a guided round every button is given the target id; otherwise 999 is passed.
            // showGuide is cleared below, so only the first round is guided unless SetGuide turns
            // it back on.
            if (showGuide)
            {
                cm.SetTargetId(getDataByID(targetIndex).id);
                
            }
            else
            {
                cm.SetTargetId(999);
            }
        }
        showGuide = false;
        EnableWords();
        // Reactivates the buttons that DelayHideMusicButton hid after the previous success.
        foreach (var i in musicButtons)
        {
            i.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns true if curId shares a DuoYingID with any id in curShowList; -1 means no group and
    /// never matches. For example, a target in group 2 and a candidate in group 2 give true, while
    /// a candidate with -1 gives false.
    /// </summary>
    private bool CheckDuoYingZi(List<int> curShowList,int curId)
    {
        for (int i = 0; i < curShowList.Count; i++)
        {
            int checkValue = curShowList[i];
            if(soundDataList[curId].DuoYingID != -1 && soundDataList[checkValue].DuoYingID != -1)
            {
                if (soundDataList[checkValue].DuoYingID == soundDataList[curId].DuoYingID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Every click first disables all buttons and marks the clicked one with the reading sprite and
    /// the rest with the waiting sprite. The method always returns false.
    /// </summary>
    public bool ResponseClickMusicButtonEvent(ClickMusicButton word)
    {
        DisableWords();//关闭点击按钮
        string _musicID = word.soundData.musicID;
        for (int i = 0; i < musicButtons.Count; i++)
        {
            if (word == musicButtons[i])
            {
                musicButtons[i].SetButtonState(selectSprite, true);
            }
            else
            {
                musicButtons[i].SetButtonState(waitingSprite, false);
            }
        }
        // A first click plays the word's audio, found through its musicID, and re-enables the
        // buttons after a zero-second wait, which resumes no earlier than the next frame.
        if (word.ClickAmount == 1)
        {
            // 播放跟读音乐
            string musicPath = DialogueItem.get().GetData(_musicID).Music;
            CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);
            StartCoroutine(DelayDo(0));
            word.PlayWaitAnime();
        }
        else if (word.ClickAmount == 2)
        {
            // A second click stops that audio and checks the button's index against the target. In
            // both outcomes the buttons stay disabled within this method; on success they are also
            // hidden half a second later.
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
            if (targetIndex == word.GetIndex())
            {
                Debug.Log("Success");
                word.soundButtonSprite.sprite = waitingSprite;
                float time = 0;
                if (callBack != null)
                {
                    time = callBack(GameResultType.Success); 
                    CClientApp.get().PlayCommonMusic("sound81", _eSoundLayer.LayerNormal);
                    
                }
                StartCoroutine(DelayHideMusicButton());
            }
            else
            {
                Debug.Log("failed");
                word.soundButtonSprite.sprite = wrongSprite;
                CClientApp.get().PlayCommonMusic("sound98", _eSoundLayer.LayerNormal);
                if (callBack != null)
                {
                    callBack(GameResultType.Failed);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Linear search by id; returns null when no entry has that id.
    /// </summary>
    ClickSoundData getDataByID(int id)
    {
        foreach (var i in soundDataList)
        {
            if( i.id ==id)
            {
                return i;
            }
        }
        return null;
    }

    public void DisableWords()
    {
        foreach (var i in musicButtons)
        {
            i.CanClick = false;
        }
    }

    public void EnableWords()
    {
        foreach (var i in musicButtons)
        {
            i.CanClick = true;
        }
    }

    IEnumerator DelayHideMusicButton()
    {
        yield return new WaitForSeconds(0.5f);
        foreach (var i in musicButtons)
        {
            i.gameObject.SetActive(false);
        }
    }

    IEnumerator DelayDo(float time)
    {
        yield return new WaitForSeconds(time);
        EnableWords();
    }
    /// <summary>
    /// The labels live under UiCamera, not under this object, so deactivating this object would not
    /// hide them by itself.
    /// </summary>
    void OnDisable()
    {
        if (progressTips != null)
        {
            progressTips.gameObject.SetActive(false);
        }
        if (CurWordLabel != null)
        {
            CurWordLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the labels for the same reason, since they are not children of this object.
    /// </summary>
    void OnDestroy()
    {
        if (progressTips != null)
        {
            GameObject.Destroy(progressTips.gameObject);
        }
        if (CurWordLabel != null)
        {
            GameObject.Destroy(CurWordLabel.gameObject);
        }
    }
}

/// <summary>
/// A draw-without-replacement pool of integers parsed from a comma-separated string.
/// </summary>
public class CreateNoSameRandom
{
    public List<int> mList;
    public CreateNoSameRandom(string str)
    {
        var l = str.Split(',');
        mList = new List<int>();
        foreach (var k in l)
        {
            mList.Add(int.Parse(k));
        }
    }
    /// <summary>
    /// Removes and returns a random remaining value; the integer Random.Range excludes its upper
    /// bound, so the index stays in range. For example, the pool 0,1,2 yields three distinct values
    /// and then -1.
    /// </summary>
    public int GetNextNumber()
    {
        if (mList.Count == 0)
        {
            return -1;
        }
        int index = UnityEngine.Random.Range(0, mList.Count);
        int result = mList[index];
        mList.RemoveAt(index);
        return result;
    }

    /// <summary>
    /// Number of values still in the pool; progress is computed as the total minus this count.
    /// </summary>
    public int getLengh()
    {
        return mList.Count;
    }
}
