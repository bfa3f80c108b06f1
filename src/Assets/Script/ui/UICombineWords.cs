/*
 * Drives the screen of a three-question word-combining exercise: six word labels, three question
 * marks, right and wrong marks, and the back, help, next and audio buttons. The word and mark
 * labels follow objects seen by the main camera. SetTracePointList and SetQuestionInfo supply the
 * followed objects, and Update then eases each label toward that object's screen spot mapped into
 * the UI camera's space. The pad navigation only cycles left and right through buttons, which
 * starts with the audio button and gains the next button once ShowNext is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICombineWords: UIKeyBoardBase
{
    /// <summary>
    /// Set in Awake and cleared when the next button is pressed.
    /// </summary>
    public static UICombineWords Instance;
    /// <summary>
    /// Replaced with a new list in Awake, so only audioBtn and, after ShowNext, nextBtn are ever
    /// navigable.
    /// </summary>
    public List<GameObject> buttons;

    #region UI绑定组件
    public UILabel[] questionWords;
    public UISprite[] questionMarks;
    public Animation[] questionAnim;
    public UISprite right;
    public UISprite wrong;
    public GameObject nextBtn;
    public GameObject helpBtn;
    public GameObject backBtn;
    public GameObject audioBtn;
    /// <summary>
    /// Fraction-per-second factor for the label easing in Update. Example: 10 at a 0.016 second
    /// frame moves a label 16 percent of the remaining distance.
    /// </summary>
    public float smooth;
    #endregion

    #region 操作tool
    CombineWords combineWords;

    /// <summary>
    /// Objects the six word labels follow, filled by SetTracePointList.
    /// </summary>
    GameObject[] goWords = new GameObject[6];
    /// <summary>
    /// Objects the three question marks follow, filled by SetQuestionInfo.
    /// </summary>
    GameObject[] goMasks = new GameObject[3];

    /// <summary>
    /// Turns on label following in Update. Only SetTracePointList sets it.
    /// </summary>
    bool isFlag;

    int curIndex;
    #endregion

    #region pad navigation data

    /// <summary>
    /// Starts at -1 so the first MoveRight lands on index 0.
    /// </summary>
    int curUpOrDownID = -1;
    int curRightOrLeftID = -1;
    #endregion

    void Awake()
    {
        Instance = this;
        
        UiHelper.onClick(onClick, backBtn, helpBtn, nextBtn, audioBtn);
        leftCurPageEvent = new MoveCallBackEventDelegate(LeftCurPageCallBack);
        ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButtonCallBack);
        moveRightEvent = new MoveCallBackEventDelegate(MoveRightCallBack);
        moveLeftEvent = new MoveCallBackEventDelegate(MoveLeftCallBack);
        triggerClickEvent = new UIKeyBoardBase.TriggerClickEventDelegate(TriggerClickEventCallBack);

        buttons = new List<GameObject>();
        buttons.Add(audioBtn);
    }

    /// <summary>
    /// Returns the first navigable button (audioBtn after Awake), or the back button if the list is
    /// empty.
    /// </summary>
    public GameObject ShowFisrtButtonCallBack()
    {
        if(buttons.Count > 0)
            return buttons[0];
        else
        {
            return backBtn.gameObject;
        }
    }


    /// <summary>
    /// Moving left off the page acts as a back press and opens the exit dialog.
    /// </summary>
    public GameObject LeftCurPageCallBack()
    {
        onClick(backBtn);
        return backBtn;
    }

    /// <summary>
    /// Example with two buttons: -1 goes to 0, then 1, then wraps to 0.
    /// </summary>
    GameObject MoveRightCallBack()
    {
        curRightOrLeftID++;
        if(curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        GameObject go = buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    GameObject MoveLeftCallBack()
    {
        Debug.LogWarning("curRightOrLeftID : " + curRightOrLeftID);
        // From the starting -1 the first press gives -2, which wraps to the last button.
        curRightOrLeftID--;
        if(curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }
        GameObject go = buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    /// <summary>
    /// Objects with a ClickCard get its OnMouseDown, as if clicked with the mouse. Other objects go
    /// to onClick.
    /// </summary>
    void TriggerClickEventCallBack(GameObject go)
    {
        ClickCard tmp = go.GetComponent<ClickCard>();
        if(tmp != null)
        {
            tmp.OnMouseDown();
        }
        else
        {
            onClick(go);
        }
    }

    void Start()
    {
        // The next button stays hidden until ShowNext.
        nextBtn.gameObject.SetActive(false);
    }

    void Update()
    {
        // Reads all six goWords and all three goMasks. Both arrays must be filled by the first
        // frame after isFlag is set, or the null entries throw.
        if(isFlag)
        {
            for(int i = 0; i < goWords.Length; i++)
            {
                // Projects the followed object to screen space through the main camera, then back
                // into world space through the UI camera (the current one if set, otherwise the
                // main UI camera). z is forced to 0 so the label stays on the UI plane.
                Vector3 currentPosition = Camera.main.WorldToScreenPoint(goWords[i].transform.position);

                Vector3 targetWorldPosition = Vector3.zero;

                if(UICamera.currentCamera == null)
                {
                    targetWorldPosition = UICamera.mainCamera.ScreenToWorldPoint(currentPosition);
                }
                else
                {
                    targetWorldPosition = UICamera.currentCamera.ScreenToWorldPoint(currentPosition);
                }

                Vector3 tearget = new Vector3(targetWorldPosition.x, targetWorldPosition.y, 0);

                questionWords[i].transform.position = Vector3.Lerp(questionWords[i].transform.position, tearget, smooth * Time.deltaTime);
            }
            for(int i = 0; i < goMasks.Length; i++)
            {
                Vector3 currentPosition = Camera.main.WorldToScreenPoint(goMasks[i].transform.position);

                Vector3 targetWorldPosition = Vector3.zero;

                if(UICamera.currentCamera == null)
                {
                    targetWorldPosition = UICamera.mainCamera.ScreenToWorldPoint(currentPosition);
                }
                else
                {
                    targetWorldPosition = UICamera.currentCamera.ScreenToWorldPoint(currentPosition);
                }

                Vector3 tearget = new Vector3(targetWorldPosition.x, targetWorldPosition.y, 0);

                questionMarks[i].transform.position = Vector3.Lerp(questionMarks[i].transform.position, tearget, smooth * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// 设置 对错 的位置
    /// </summary>
    public void SetOptionAswerPosition(bool is_correct, Vector3 postion)
    {
        // Maps the world position onto the UI plane the same way Update does for the labels.
        Vector3 currentPosition = Camera.main.WorldToScreenPoint(postion);

        Vector3 targetWorldPosition = Vector3.zero;

        if(UICamera.currentCamera == null)
        {
            targetWorldPosition = UICamera.mainCamera.ScreenToWorldPoint(currentPosition);
        }
        else
        {
            targetWorldPosition = UICamera.currentCamera.ScreenToWorldPoint(currentPosition);
        }

        Vector3 tearget = new Vector3(targetWorldPosition.x, targetWorldPosition.y, 0);

        if(is_correct)
        {
            right.transform.position = tearget;
            right.gameObject.SetActive(true);
        }
        else
        {
            wrong.transform.position = tearget;
            wrong.gameObject.SetActive(true);
        }

        // Coroutines started by name can be stopped by name, so restarting here means the marks
        // hide 0.5 seconds after the latest call, not an earlier one.
        StopCoroutine("DeActive");
        StartCoroutine("DeActive");
    }

    IEnumerator DeActive()
    {
        yield return new WaitForSeconds(0.5f);

        right.gameObject.SetActive(false);
        wrong.gameObject.SetActive(false);
    }

    /// <summary>
    /// Copies list entries into goWords in order and starts following. More than six entries
    /// throws. With fewer than six, unfilled slots stay null and fail in Update.
    /// </summary>
    public void SetTracePointList(List<GameObject> list_gos)
    {
        for(int i = 0; i < list_gos.Count; i++)
        {
            goWords[i] = list_gos[i];
        }

        isFlag = true;
    }

    public class UIWord
    {
        public GameObject questionMask;

        public string word1;
        public bool isWord1Show;
        public string word2;
        public bool isWord2Show;
    }

    /// <summary>
    /// 设置标记答案.
    /// </summary>
    public void SetQuestionInfo(List<UIWord> list_item)
    {
        // Reads exactly the first three items. Item j fills word labels 2j and 2j+1, e.g. item 1
        // fills labels 2 and 3, and shows question mark j.
        int i = 0;
        for(int j = 0; j < 3; j++)
        {
            goMasks[j] = list_item[j].questionMask;
            questionMarks[j].gameObject.SetActive(true);

            questionWords[i].text = list_item[j].word1;
            questionWords[i].gameObject.SetActive(list_item[j].isWord1Show);
            i++;
            questionWords[i].text = list_item[j].word2;
            questionWords[i].gameObject.SetActive(list_item[j].isWord2Show);
            i++;
        }
    }

    //显示答案
    public void ShowAnswer(int question_index)
    {
        if(question_index == 0)
        {
            questionWords[0].gameObject.SetActive(true);
            questionWords[1].gameObject.SetActive(true);
        }
        else if(question_index == 1)
        {
            questionWords[2].gameObject.SetActive(true);
            questionWords[3].gameObject.SetActive(true);
        }
        else if(question_index == 2)
        {
            questionWords[4].gameObject.SetActive(true);
            questionWords[5].gameObject.SetActive(true);
        }

        questionMarks[question_index].gameObject.SetActive(false);
    }

    //开始动画
    public void StartAnim()
    {
        // Wraps before playing, so calls play questionAnim 0, 1, 2, 0, and so on.
        if(curIndex >= 3)
        {
            curIndex = 0;
        }
        questionAnim[curIndex++].Play();
    }

    /// <summary>
    /// Each call adds nextBtn to buttons again, so two calls list it twice.
    /// </summary>
    public void ShowNext()
    {
        nextBtn.gameObject.SetActive(true);
        buttons.Add(nextBtn);
    }

    public void SetCombineWords(CombineWords _combineWord)
    {
        combineWords = _combineWord;
    }

    void onClick(GameObject go)
    {
        if(go == backBtn)
        {
            UIMgr.Single().CreateOrGetUI<UIExit>(ClientGlobalData.UIPrefabPath + "UIExit");
        }
        else if(go == nextBtn)
        {
            // Removes this window and clears Instance before loading the next main-line scene.
            UIMgr.Single().DestroyUI<UICombineWords>();
            Instance = null;
            SceneManager.Instance.LoadMainLineNextScene();
        }
        else if(go == helpBtn)
        {
        }
        else if(go == audioBtn)
        {
            // Needs SetCombineWords to have run first, since combineWords is set only there.
            combineWords.Repeat();
        }

    }
}
