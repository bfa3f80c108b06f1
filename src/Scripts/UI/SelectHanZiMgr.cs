using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Text;

/// <summary>
/// 选汉字小游戏：播放一个字的读音，从几个汉字选项（ClickHanZi）中选出听到的字
/// 结果通过 ClickWordResultDelegate 回调给场景脚本（Success / Failed / GameOver）
/// </summary>
public class SelectHanZiMgr : UIKeyBoardBase
{
    public static SelectHanZiMgr Instance;
    public List<ClickHanZi> hanZiButtons;   //汉字选项
    public PlayMusic replayButton;          //再听一遍按钮（可选）
    public int chapterID;                   //为 0 时取当前章节

    private ClickWordResultDelegate callBack;
    private List<ClickHanZiData> hanZiDataList;
    private CreateNoSameRandom CreateNoSameRandom;
    private int targetIndex = -1;           //当前题目的字
    private bool answered = true;           //当前题目已答对（或还没出题）
    private int curRightOrLeftID = -1;

    void Awake()
    {
        Instance = this;
        ShowFisrtButtonEvent = () => hanZiButtons.Count > 0 ? hanZiButtons[0].gameObject : null;
        moveRightEvent = () => MoveButton(1);
        moveLeftEvent = () => MoveButton(-1);
        triggerClickEvent = TriggerClickEventCallBack;
        if (hanZiButtons == null || hanZiButtons.Count == 0)
        {
            //没有在 Inspector 中指定时，取子物体上的选项，没有则建三个
            hanZiButtons = new List<ClickHanZi>(GetComponentsInChildren<ClickHanZi>(true));
            for (int i = hanZiButtons.Count; i < 3; i++)
            {
                GameObject go = new GameObject("Option" + (i + 1));
                go.transform.parent = transform;
                go.transform.localPosition = new Vector3((i - 1) * 2f, 0, 0);
                go.AddComponent<Animation>();
                hanZiButtons.Add(go.AddComponent<ClickHanZi>());
            }
        }
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    //设置结果回调
    public void InitData(ClickWordResultDelegate cb)
    {
        callBack = cb;
    }

    void Start()
    {
        //场景脚本还没有出题时，自己出第一题
        if (CreateNoSameRandom == null)
        {
            ReplayGame();
        }
    }

    private void LoadData()
    {
        if (chapterID <= 0)
        {
            chapterID = PlayerData.curPlayChapterIndex;
        }
        hanZiDataList = new List<ClickHanZiData>();
        string atlasPath = "MainLine/Word/" + chapterID + "/";
        foreach (var i in GameWordConfig.Instance.GetGameWordItems(chapterID))
        {
            ClickHanZiData data = new ClickHanZiData();
            data.id = hanZiDataList.Count;
            data.TartegSprite = Resources.Load<Sprite>(atlasPath + i.wordsprite);
            WordCardItem wordCard = ZiCard.Instance.GetZiCardInfoByWordSpriteName(i.wordsprite);
            data.wordName = wordCard != null ? wordCard.name[0].ToString() : string.Empty;
            data.musicID = i.musicID;
            data.DuoYingID = i.duoYingID;
            hanZiDataList.Add(data);
        }
        StringBuilder stb = new StringBuilder();
        for (int i = 0; i < hanZiDataList.Count; i++)
        {
            stb.Append(i > 0 ? "," : "").Append(i);
        }
        CreateNoSameRandom = new CreateNoSameRandom(stb.ToString());
        if (hanZiDataList.Count == 0)
        {
            CreateNoSameRandom.mList.Clear();
            Debug.LogError("选汉字游戏没有配置：" + chapterID);
        }
    }

    /// <summary>
    /// 出下一题；当前题目还没答对时重新播放当前题目；题目出完则回调 GameOver
    /// </summary>
    public void ReplayGame()
    {
        if (CreateNoSameRandom == null)
        {
            LoadData();
        }
        if (answered)
        {
            targetIndex = CreateNoSameRandom.GetNextNumber();
            if (targetIndex == -1)
            {
                Debug.Log("Game Over");
                if (callBack != null)
                {
                    callBack(GameResultType.GameOver);
                }
                this.gameObject.SetActive(false);
                return;
            }
            answered = false;

            //目标字 + 其他不同音的字
            List<int> curShowList = new List<int>();
            curShowList.Add(targetIndex);
            List<int> numList = new List<int>();
            foreach (var i in hanZiDataList)
            {
                if (i.id != targetIndex && !CheckDuoYingZi(curShowList, i.id))
                {
                    numList.Add(i.id);
                }
            }
            while (curShowList.Count < hanZiButtons.Count && numList.Count > 0)
            {
                int index = Random.Range(0, numList.Count);
                if (!CheckDuoYingZi(curShowList, numList[index]))
                {
                    curShowList.Add(numList[index]);
                }
                numList.RemoveAt(index);
            }
            curShowList.Sort();
            for (int i = 0; i < hanZiButtons.Count; i++)
            {
                hanZiButtons[i].gameObject.SetActive(i < curShowList.Count);
                if (i < curShowList.Count)
                {
                    hanZiButtons[i].InitData(hanZiDataList[curShowList[i]], OnClickHanZi);
                }
            }
        }
        if (replayButton != null)
        {
            replayButton.InitData(targetIndex, id => PlayTargetMusic());
        }
        showBoxCollider(false);
        StopCoroutine("DelayEnable");
        StartCoroutine("DelayEnable", PlayTargetMusic());
    }

    //播放目标字的读音，返回时长
    private float PlayTargetMusic()
    {
        DialogueItem item = DialogueItem.get().GetData(hanZiDataList[targetIndex].musicID);
        if (item == null)
        {
            return 0;
        }
        return CClientApp.get().SoundMgr.playBackValue(item.Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);
    }

    IEnumerator DelayEnable(float time)
    {
        yield return new WaitForSeconds(time);
        showBoxCollider(true);
    }

    private bool CheckDuoYingZi(List<int> curShowList, int curId)
    {
        foreach (int checkValue in curShowList)
        {
            if (hanZiDataList[curId].DuoYingID != -1 && hanZiDataList[checkValue].DuoYingID == hanZiDataList[curId].DuoYingID)
            {
                return true;
            }
        }
        return false;
    }

    //点击了一个汉字
    private void OnClickHanZi(int id)
    {
        showBoxCollider(false);
        StopCoroutine("DelayEnable");
        CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
        if (id == targetIndex)
        {
            answered = true;
            CClientApp.get().PlayCommonMusic("sound81", _eSoundLayer.LayerNormal);
            float time = callBack != null ? callBack(GameResultType.Success) : 0;
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(DelayHideButtons(time));
            }
        }
        else
        {
            CClientApp.get().PlayCommonMusic("sound98", _eSoundLayer.LayerNormal);
            if (callBack != null)
            {
                callBack(GameResultType.Failed);
            }
        }
    }

    //答对后等场景表现完再收起选项
    IEnumerator DelayHideButtons(float time)
    {
        yield return new WaitForSeconds(time);
        if (answered)
        {
            foreach (var i in hanZiButtons)
            {
                i.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 打开/关闭汉字选项的点击
    /// </summary>
    public void showBoxCollider(bool enable)
    {
        foreach (var i in hanZiButtons)
        {
            BoxCollider2D box = i.GetComponent<BoxCollider2D>();
            if (box != null)
            {
                box.enabled = enable;
            }
        }
    }

    /// <summary>
    /// 当前题目是不是最后一题
    /// </summary>
    public bool isLastLever()
    {
        return CreateNoSameRandom != null && CreateNoSameRandom.getLengh() == 0;
    }

    private GameObject MoveButton(int step)
    {
        if (hanZiButtons.Count == 0)
        {
            return null;
        }
        for (int n = 0; n < hanZiButtons.Count; n++)
        {
            curRightOrLeftID = (curRightOrLeftID + step + hanZiButtons.Count) % hanZiButtons.Count;
            if (hanZiButtons[curRightOrLeftID].gameObject.activeSelf)
            {
                break;
            }
        }
        return hanZiButtons[curRightOrLeftID].gameObject;
    }

    private void TriggerClickEventCallBack(GameObject go)
    {
        ClickHanZi hanZi = go.GetComponent<ClickHanZi>();
        if (hanZi != null)
        {
            hanZi.OnMouseDown();
        }
    }
}
