/*
 * Builds the three answer cards for the current word: the correct word plus two random others,
 * with at most one polyphone among the three, in random order. A floating label showing each
 * word's first character follows each option sprite. Animation triggers attach ClickCard
 * components whose clicks send CompareResult upward, and they record where each card's answer is
 * shown. CombineWords' broadcasts then call SetOptionAswerPosition, ContinuePlay and GameOver
 * here, and the "OptionEnd" trigger starts the next round while words remain.
 */
using UnityEngine;
using System.Collections.Generic;
using SmoothMoves;

public class CombineWordsOption : MonoBehaviour
{

    /// <summary>
    /// A BoneAnimation on this same object; Awake takes it for granted.
    /// </summary>
    private BoneAnimation AnimOption;
    private CombineWords combineWords;
    UICombineWords uiCombineWords;
    List<WordCardItem> list_option = new List<WordCardItem>();
    Object lable;
    /// <summary>
    /// Maps a card id to the position of its answer bone; filled by the "AddClickCard" triggers and
    /// cleared by "StartOption".
    /// </summary>
    Dictionary<string,Vector3> dictOptionAswer=new Dictionary<string,Vector3>();
    private bool isFlag = true;
    /// <summary>
    /// Labels live under ClientRoot, not this object, so Destroy() and OnDestroy remove them
    /// explicitly.
    /// </summary>
    List<UILabel> labelList =new List<UILabel>();
    Font mDefautFont;
    bool isFirst = true;
    void Awake()
    {
        AnimOption = GetComponent<BoneAnimation>();
        AnimOption.RegisterUserTriggerDelegate(AnimOptionDel);
        lable = Resources.Load("GUI/Prefabs/WordLabel");
        // Requires a scene object named exactly "CombineWords".
        combineWords = GameObject.Find("CombineWords").GetComponent<CombineWords>();

    }

    void Start()
    {
        uiCombineWords = UIMgr.Single().CreateOrGetUI<UICombineWords>(ClientGlobalData.UIPrefabPath + "UICombineWords");
        uiCombineWords.SetCombineWords(combineWords);
        SwitchBackground();
    }
    void Update()
    {
        if (isFlag)
        {
            Reset();
            isFlag = false;
        }
    }

    //重复题目操作
    public void Reset()
    {
       // Reads listWord[curIndex], so curIndex must be below listWord.Count; the "OptionEnd"
       // trigger checks this before calling.
       string audio_name = combineWords.listWord[combineWords.curIndex].combineWordAudio;

        // The clip is played later by CombineWords.Update, once earlier clips finish.
        combineWords.queueAudios.Enqueue(audio_name);


        // Init appends to list_option, so it is emptied first.
        list_option.Clear();
        
        Init();
        // Stopping before Play restarts the clip from its start even if it is already playing.
        AnimOption.Stop();
        AnimOption.Play();
    }
    public void SetOptionAswerPosition(List<object> list_param)
    {
        string card_id = (string)list_param[0];
        // The list comes from CombineWords.CompareResult as [card id, correct flag].
        bool flag = System.Convert.ToBoolean(list_param[1]);
        if (dictOptionAswer.ContainsKey(card_id))
        {
            Vector3 pos;
            dictOptionAswer.TryGetValue(card_id, out pos);
            uiCombineWords.SetOptionAswerPosition(flag, pos);
        }
        else
        {
            Debug.LogError("CombineWordsOption.SetOptionAswerPosition  有误");
        }
    }
    /// <summary>
    /// Broadcast by CombineWords after the last correct answer.
    /// </summary>
    public void GameOver()
    {
        uiCombineWords.ShowNext();
        Destroy();
    }
    #region 初始化
    private void Init()
    {

        // Works on a copy so removing picks does not change combineWords.listWord.
        List<WordCardItem> list_word_temp = new List<WordCardItem>(combineWords.listWord.ToArray());
        List<WordCardItem> list_tempp = new List<WordCardItem>();
        if (combineWords.curIndex >= 0 && combineWords.curIndex < combineWords.listWord.Count)
        {
            list_tempp.Add(list_word_temp[combineWords.curIndex]);
            list_word_temp.RemoveAt(combineWords.curIndex);
            // The loop only ends once three cards are picked, so listWord needs at least two other
            // words that fit the polyphone rule. A polyphone is skipped if one is already picked,
            // the correct word included; e.g. if the correct word is a polyphone, only
            // non-polyphones are added.
            while (true)
            {
                bool flag = false;
                int random_index = Random.Range(0, list_word_temp.Count);
                WordCardItem item = list_word_temp[random_index];

                if (item.isPolyphone)
                {
                    foreach (WordCardItem item1 in list_tempp)
                    {
                        if (item1.isPolyphone)
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (!flag)
                {
                    list_tempp.Add(item);
                    list_word_temp.RemoveAt(random_index);
                }
                if (list_tempp.Count == 3)
                {
                    break;
                }
            }
            // i keeps the starting count of 3 while list_tempp shrinks, so all three move to
            // list_option in random order; list_option index 0 to 2 maps to the Option01 to
            // Option03 sprites and the "AddClickCard1" to "AddClickCard3" triggers.
            for (int i = list_tempp.Count, j = 0; j < i; j++)
            {
                int index = Random.Range(0, list_tempp.Count);
                list_option.Add(list_tempp[index]);
                list_tempp.RemoveAt(index);
            }


            // Labels are built only when none exist; Destroy() empties labelList, so the next
            // round's Init builds them anew.
            if (labelList.Count <= 0)
            {

                for (int i = 0; i < list_option.Count; i++)
                {
                    string name = "Option0" + (i + 1) + "Word";
                    WordCardItem item = ZiCard.Instance.GetZiCardInfoByWordSpriteName(list_option[i].wordSpriteName);

                    string text = string.Empty;
                    if (item != null)
                    {
                        // The label shows the first character of the matching card's name, or
                        // nothing when no card matches the sprite name.
                        text = item.name[0].ToString();
                    }
                    UILabel phelper = ((GameObject)Object.Instantiate(lable)).GetComponent<UILabel>();
                    
                    mDefautFont = phelper.trueTypeFont;
                    phelper.gameObject.SetActive(true);
                    phelper.transform.parent = ClientRoot.get().transform;
                    phelper.transform.localScale = Vector3.one;
                    phelper.transform.localPosition = new Vector3(1000, 1000, 1000);
                    // The word sprite is hidden and the label is given its transform to follow, so
                    // the label stands in for it.
                    phelper.GetComponent<FollowTarge>().target = AnimOption.GetSpriteTransform(name).transform;

                    AnimOption.GetSpriteTransform(name).gameObject.SetActive(false);
                    phelper.text = text;
                    // The five listed characters take ClientRoot's font; every other character
                    // keeps the font the label prefab came with.
                    if (text == "虎" || text == "画" || text == "沉" || text == "喝" || text=="亮")
                    {
                        mDefautFont = phelper.trueTypeFont;
                        phelper.trueTypeFont = ClientRoot.get().font;
                    }
                    else
                    {
                        phelper.trueTypeFont = mDefautFont;
                    }
                    phelper.fontSize = 70;
                    labelList.Add(phelper);
                }
            }
        }
        else
        {
            Debug.LogError("CombineWordsOption.Init 初始化失败");
        }
    }
    #endregion

    #region 转换背景

    private void SwitchBackground()
    {
        string backStr = "newCard";
        // Chapters fall into bands of 20; e.g. chapter 45 gives "bjZiCard". Chapters outside 1 to
        // 99 keep "newCard".
        if (PlayerData.curPlayChapterIndex >= 1 && PlayerData.curPlayChapterIndex < 20)
        {
            backStr = "newCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 20 && PlayerData.curPlayChapterIndex < 40)
        {
            backStr = "ssZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 40 && PlayerData.curPlayChapterIndex < 60)
        {
            backStr = "bjZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 60 && PlayerData.curPlayChapterIndex < 80)
        {
            backStr = "wkZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 80 && PlayerData.curPlayChapterIndex < 100)
        {
            backStr = "tsZiCard";
        }
        AnimOption.SwapTexture("CardBack", "newCard", "CardBack", backStr);
    }
    #endregion
    #region 动画方法
    private void AnimOptionDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "StartOption")
        {
            dictOptionAswer.Clear();
        }
        else if (evt.tag == "AddClickCard1")
        {
            // The ClickCard and its button entry are added only once per bone object and reused in
            // later rounds, while its id is updated each time.
            ClickCard clickCard = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (clickCard == null)
        {
                clickCard = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                clickCard.OnClickCallBack = SelectCard;
                uiCombineWords.buttons.Add(evt.boneTransform.gameObject);
            }
            clickCard.id = list_option[0].ID;
            Vector3 pos = AnimOption.GetBoneTransform("Option01Answer").position;
            // If the id is already present, the first stored position is kept.
            if (!dictOptionAswer.ContainsKey(clickCard.id))
            {
                dictOptionAswer.Add(clickCard.id, pos);
            }
        }
        else if (evt.tag == "AddClickCard2")
        {
            ClickCard clickCard = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (clickCard == null)
            {
                clickCard = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                clickCard.OnClickCallBack = SelectCard;
                uiCombineWords.buttons.Add(evt.boneTransform.gameObject);
            }
            clickCard.id = list_option[1].ID;
            Vector3 pos = AnimOption.GetBoneTransform("Option02Answer").position;
            if (!dictOptionAswer.ContainsKey(clickCard.id))
            {
                dictOptionAswer.Add(clickCard.id, pos);
            }
        }
        else if (evt.tag == "AddClickCard3")
        {
            ClickCard clickCard = evt.boneTransform.gameObject.GetComponent<ClickCard>();
            if (clickCard == null)
            {
                clickCard = evt.boneTransform.gameObject.AddComponent<ClickCard>();
                clickCard.OnClickCallBack = SelectCard;
                uiCombineWords.buttons.Add(evt.boneTransform.gameObject);
            }
            clickCard.id = list_option[2].ID;
            Vector3 pos = AnimOption.GetBoneTransform("Option03Answer").position;
            if (!dictOptionAswer.ContainsKey(clickCard.id))
            {
                dictOptionAswer.Add(clickCard.id, pos);
            }
          
        }
        else if (evt.tag == "StopMove")
        {
            // Pauses clip 0 until ContinuePlay, broadcast after a correct answer, sets its speed
            // back to 1.
            AnimOption.mAnimationStates[0].speed = 0;
        }
        else if (evt.tag == "OptionEnd")
        {
            // Labels are removed first so the following Reset rebuilds them for the new options.
            Destroy();
            if (combineWords.curIndex < combineWords.listWord.Count)
            {
                Reset();
            }
        }
    }
    #endregion
    private void SelectCard(string card_id)
    {

        // Reaches CombineWords.CompareResult only if that component is on this object or one of
        // its ancestors.
        SendMessageUpwards("CompareResult", card_id, SendMessageOptions.DontRequireReceiver);
    }
   
    private void ContinuePlay()
    {
        // After the last word curIndex equals the count, so the clip stays paused.
        if (combineWords.curIndex < combineWords.listWord.Count)
        {
            AnimOption.mAnimationStates[0].speed = 1;
        }
    }

    /// <summary>
    /// Takes no arguments, so the Destroy calls inside resolve to Unity's Object.Destroy.
    /// </summary>
    protected void Destroy()
    {
        foreach(UILabel phelper in labelList)
        {
            if(phelper!=null)
            {
                Destroy(phelper.gameObject);
            }
        }
        labelList.Clear();

    }

    void OnDestroy()
    {
        Destroy();
    }
}
