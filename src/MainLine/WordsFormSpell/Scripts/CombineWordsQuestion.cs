/*
 * Shows the question stems, three words at a time, each with one of its two characters masked.
 * Start removes UISence, hands six mask bones to UICombineWords and plays clip 0. The first Update
 * fills words 0 to 2; the "Question02" trigger sets startIndex to 3 and re-arms isFlag so the next
 * Update fills words 3 to 5. "Question01" pauses the clip and starts the UI animation, and
 * NextQuestion, broadcast by CombineWords when curIndex reaches 3, resumes it.
 */
using UnityEngine;
using System.Collections.Generic;
using SmoothMoves;

public class CombineWordsQuestion : MonoBehaviour
{

    private BoneAnimation AnimQuestion;
    private CombineWords combineWords;
    UICombineWords uiCombineWords;
    int startIndex = 0;
    private bool isFlag = true;
    void Awake()
    {
        combineWords = GameObject.Find("CombineWords").GetComponent<CombineWords>();
        AnimQuestion = GetComponent<BoneAnimation>();
        AnimQuestion.RegisterUserTriggerDelegate(AnimQuestionDel);
    }
    void Start()
    {
        UIMgr.Single().DestroyUI<UISence>();
        uiCombineWords = UIMgr.Single().CreateOrGetUI<UICombineWords>(ClientGlobalData.UIPrefabPath + "UICombineWords");
        SetTracePointList();
        AnimQuestion.Play(0);
    }

    void Update()
    {
        if (isFlag)
        {
            SetQuestionInfo(startIndex);
            isFlag = false;
        }
    }
    #region Option操作

    public void NextQuestion()
    {
        AnimQuestion.mAnimationStates[0].speed = 1;
    }
    /// <summary>
    /// 卡片显示正确
    /// </summary>
    /// <param name="cur_index"></param>
    public void ShowAnswer(int cur_index)
    {
        // Maps the word index to its slot in the current group of three; e.g. index 4 gives slot
        // 1.
        int index = cur_index % 3;
        uiCombineWords.ShowAnswer(index);
    }
    #endregion
    #region 设置题干信息
    /// <summary>
    /// 初始化TracePoint坐标List
    /// </summary>
    private void SetTracePointList()
    {
        List<GameObject> list_tracePoint = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            // The order is Quest01No1, Quest01No2, Quest02No1 and so on, six entries in all.
            string pointName = "Quest0" + (i + 1) + "No1";
            GameObject tran = AnimQuestion.GetBoneTransform(pointName).gameObject;
            list_tracePoint.Add(tran);

            pointName = "Quest0" + (i + 1) + "No2";
            tran = AnimQuestion.GetBoneTransform(pointName).gameObject;
            list_tracePoint.Add(tran);
        }
        if (list_tracePoint.Count > 0)
        {
            uiCombineWords.SetTracePointList(list_tracePoint);
        }
    }
    /// <summary>
    /// 设置题干信息
    /// </summary>
    /// <param name="start_index"></param>
    private void SetQuestionInfo(int start_index)
    {
        List<UICombineWords.UIWord> list_word_info = new List<UICombineWords.UIWord>();
        int pointSign = 1;
        List<WordCardItem> list_word_temp = combineWords.listWord;
        // Needs at least start_index + 3 words in listWord, so six for the second group.
        for (int i = start_index; i < start_index + 3; i++)
        {
            UICombineWords.UIWord word = new UICombineWords.UIWord();


            // The value is converted to an integer first, so any nonzero value means left.
            bool isLeft = System.Convert.ToBoolean(System.Convert.ToInt32(list_word_temp[i].combineWordIsLeft));
            // When left, questionMask is the No1 bone and word1 is hidden while word2 shows;
            // otherwise questionMask is the No2 bone and word1 shows.
            if (isLeft)
            {
                string pointName = "Quest0" + pointSign + "No1";
                word.questionMask = AnimQuestion.GetBoneTransform(pointName).gameObject;

            }
            else
            {
                string pointName = "Quest0" + pointSign + "No2";
                word.questionMask = AnimQuestion.GetBoneTransform(pointName).gameObject;
            }
            word.word1 = list_word_temp[i].combineWord1;
            word.isWord1Show = !isLeft;
            word.word2 = list_word_temp[i].combineWord2;
            word.isWord2Show = isLeft;
            list_word_info.Add(word);
            // pointSign numbers the slot 1 to 3 whatever start_index is.
            pointSign++;

        }
        if (list_word_info.Count > 0)
        {
            uiCombineWords.SetQuestionInfo(list_word_info);
        }
    }
    #endregion
    #region 动画方法
    private void AnimQuestionDel(UserTriggerEvent evt)
    {
        if (evt.tag == "Question01")
        {
            AnimQuestion.mAnimationStates[0].speed = 0;
            uiCombineWords.StartAnim();
        }
        else if (evt.tag == "Question02")
        {

            startIndex = 3;
            isFlag = true;
        }
    }
    #endregion


}
