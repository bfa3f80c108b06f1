/*
 * Drives a quiz panel whose answer label and three option labels glide over moving 3D objects,
 * with back, pre and next buttons that keyboard input reaches through the buttons list.
 * SetContentTracePos with ShowAnswer raises isYestoday, and SetOptionTracePosList with ShowOption
 * raises isToday. Update then eases each label toward its target's screen spot every frame. The
 * next button reads those flags: for isYestoday it calls OnClickNext, bound to
 * TestingParent.NextEvent, and for isToday it opens UISence, destroys this panel and loads the
 * next main-line scene. Awake publishes the static Instance and OnDestroy clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UITestingParent : UIKeyBoardBase
{
    /// <summary>
    /// Keyboard navigation order. The next button is added and removed at runtime, so indexes here
    /// shift.
    /// </summary>
    public List<GameObject> buttons;

    public UILabel labAnswer;       //中文答案
    public UILabel[] labOptions;    //option

    //对错图片
    public UISprite right;
    public UISprite wrong;
	public GameObject backBtn;
	public GameObject preBtn;
	public GameObject nextBtn;
	public delegate void UITestingParentCallback ();
	public UITestingParentCallback OnClickPre = null;
	public UITestingParentCallback OnClickNext = null;
	public static UITestingParent Instance = null;
	public TestingParent tp = null;
	/// <summary>
	/// Binds mouse clicks and the inherited keyboard hooks to this class's handlers. The pre and
	/// next delegates are bound to TestingParent's static events here, which is why onClick can
	/// invoke them directly.
	/// </summary>
	void Awake()
	{
		Instance = this;
		UiHelper.onClick(onClick, backBtn, preBtn, nextBtn);
		OnClickPre += TestingParent.PreEvent;
		OnClickNext += TestingParent.NextEvent;
        leftCurPageEvent = LeftCurPageCallBack;
        moveRightEvent = MoveRightCallBack;
        moveLeftEvent = MoveLeftCallBack;
        triggerClickEvent = TriggerClickEventCallBack;
	}

    /// <summary>
    /// Holds one slot per option label. Update reads all three once isToday is set, so
    /// SetOptionTracePosList must have filled every slot by then.
    /// </summary>
    GameObject[] optionTarget = new GameObject[3];          //option 位置

    int curUpOrDownID = -1;
    /// <summary>
    /// -1 means nothing is selected yet, so the first right press picks index 0 and the first left
    /// press wraps to the last button.
    /// </summary>
    int curRightOrLeftID = -1;
    public GameObject LeftCurPageCallBack()
    {
        onClick(backBtn);
        return backBtn;
    }

    /// <summary>
    /// Steps forward and wraps: with three buttons the index runs 0, 1, 2, 0. An empty list returns
    /// null without touching the index.
    /// </summary>
    GameObject MoveRightCallBack()
    {
        if (buttons.Count == 0)
        {
            return null;
        }
        curRightOrLeftID++;
        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        Debug.LogWarning("curRightOrLeftID : " + curRightOrLeftID);
        GameObject go = buttons[curRightOrLeftID];
        Debug.Log(go.name);
        Debug.LogWarning("go.name : " + go.name);
        return go;
    }

    GameObject MoveLeftCallBack()
    {
        Debug.LogWarning("curRightOrLeftID : " + curRightOrLeftID);
        curRightOrLeftID--;
        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = buttons.Count - 1;
        }
        GameObject go = buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    /// <summary>
    /// A ClickCard target gets its own OnMouseDown. Anything else is routed to onClick as if it
    /// were clicked with the mouse.
    /// </summary>
    void TriggerClickEventCallBack(GameObject go)
    {
        ClickCard cc = go.GetComponent<ClickCard>();
        if (cc != null)
        {
            cc.OnMouseDown();
        }
        else
        {
            onClick(go);
        }
    }

    /// <summary>
    /// Removes every entry with the given name. The i-- re-checks the slot that a removal shifted
    /// into, so adjacent matches aren't skipped.
    /// </summary>
    public void DeleteButtons(string _name)
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            GameObject go = buttons[i];
            if (go.name == _name)
            {
                buttons.Remove(go);
                i--;
            }
        }
    }

    void Start()
	{
		labAnswer.gameObject.SetActive(false);
		preBtn.gameObject.SetActive(false);
		nextBtn.gameObject.SetActive(false);
	}

    /// <summary>
    /// Lerp rate per second. At 60 fps, t is about 10 × 0.0167 ≈ 0.17, so a label covers roughly a
    /// sixth of the remaining gap each frame.
    /// </summary>
    public float smooth = 10f;

    bool isYestoday = false;
    bool isToday = false;
	void Update()
	{
		if(isYestoday)
        {
            // Converts world to screen through Camera.main, then screen to NGUI world through the
            // UI camera (the current one if set, else the main UI camera). It flattens z to 0 so
            // the label stays on the UI plane.
            Vector3 pos = Camera.main.WorldToScreenPoint(contentTarget.transform.position);
            Vector3 screen_pos = Vector3.zero;
            if (UICamera.currentCamera == null)
            {
                screen_pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
            }
            else
            {
                screen_pos = UICamera.currentCamera.ScreenToWorldPoint(pos);
            }
            Vector3 ui_pos = new Vector3(screen_pos.x, screen_pos.y, 0f);

            labAnswer.transform.position = Vector3.Lerp(labAnswer.transform.position, ui_pos, smooth * Time.deltaTime);
        }
        
        if (isToday)
        {
            for (int i = 0; i < optionTarget.Length; i++)
            {
                Vector3 pos = Camera.main.WorldToScreenPoint(optionTarget[i].transform.position);
                Vector3 screen_pos = Vector3.zero;
                if (UICamera.currentCamera == null)
                {
                    screen_pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
                }
                else
                {
                    screen_pos = UICamera.currentCamera.ScreenToWorldPoint(pos);
                }
                Vector3 ui_pos = new Vector3(screen_pos.x, screen_pos.y, 0f);

                labOptions[i].transform.position = Vector3.Lerp(labOptions[i].transform.position, ui_pos, smooth * Time.deltaTime);

            }
        }
    }
    GameObject contentTarget = null;
    public void SetContentTracePos(GameObject content)
    {
        contentTarget = content;
    }

   
	public void SetOptionTracePosList(List<GameObject> list_option)
    {
        for (int i = 0; i < list_option.Count; i++)
        {
            optionTarget[i] = list_option[i];

        }
    }
   
	/// <summary>
	/// Call this after SetContentTracePos, because setting isYestoday makes Update read
	/// contentTarget's position.
	/// </summary>
	public void ShowAnswer(string answer_content, bool isVisible)
    {
        labAnswer.text = answer_content;
        labAnswer.gameObject.SetActive(isVisible);
        nextBtn.gameObject.SetActive(true);
        buttons.Add(nextBtn);
        isYestoday = true;
    }

	/// <summary>
	/// Each option string fills the label at the same index, so labOptions needs at least
	/// option.Length entries. Next and pre are hidden here, and SetNextBtnVisible can bring next
	/// back.
	/// </summary>
	public void ShowOption(string[] option, bool isVisible)
    {
        for (int i = 0; i < option.Length; i++)
        {
            Debug.Log(option[i]);
            labOptions[i].text = option[i];
            labOptions[i].gameObject.SetActive(isVisible);
        }
        isToday = true;

        nextBtn.gameObject.SetActive(false);
        preBtn.gameObject.SetActive(false);
    }

	/// <summary>
	/// Places the right or wrong mark at the UI spot over a world position, using the same
	/// two-camera conversion as Update. The mark stays shown until something hides it, such as the
	/// pre button.
	/// </summary>
	public void ShowResult(bool is_correct, Vector3 postion)
    {
        Vector3 pos = Camera.main.WorldToScreenPoint(postion);
        Vector3 screen_pos = Vector3.zero;
        if (UICamera.currentCamera == null)
        {
            screen_pos = UICamera.mainCamera.ScreenToWorldPoint(pos);
        }
        else
        {
            screen_pos = UICamera.currentCamera.ScreenToWorldPoint(pos);
        }
        Vector3 ui_pos = new Vector3(screen_pos.x, screen_pos.y, 0f);
        if (is_correct)
        {
            right.gameObject.transform.position = ui_pos;
            right.gameObject.SetActive(true);
        }
        else
        {
            wrong.gameObject.transform.position = ui_pos;
            wrong.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Deleting before adding keeps this call from putting a second next entry into the navigation
    /// list.
    /// </summary>
    public void SetNextBtnVisible(bool is_visible)
    {
        nextBtn.gameObject.SetActive(is_visible);
        if (is_visible)
        {
            DeleteButtons(nextBtn.name);
            buttons.Add(nextBtn);
        }
        else
        {
            DeleteButtons(nextBtn.name);
        }
    }

    IEnumerator DeActive()
    {
        yield return new WaitForSeconds(1f);
        right.gameObject.SetActive(false);
        wrong.gameObject.SetActive(false);
    }

    void onClick(GameObject go)
	{
		if(go == backBtn)
		{
            UIMgr.Single().CreateOrGetUI<UIExit>(ClientGlobalData.UIPrefabPath + "UIExit");    
        }
		else if (go == preBtn)
		{
			preBtn.gameObject.SetActive(false);
			for (int i = 0; i < labOptions.Length; i++)
			{
				labOptions[i].gameObject.SetActive(false);
			}
			labAnswer.gameObject.SetActive(false);
            wrong.gameObject.SetActive(false);
            right.gameObject.SetActive(false);
            OnClickPre();
		}
		else if (go == nextBtn)
		{
			// For isYestoday, next moves on to the TestingParent step and hides the answer. For
			// isToday, it leaves the test entirely.
			if (isYestoday)
			{
				OnClickNext();
                isYestoday = false;
                labAnswer.gameObject.SetActive(false);
            }
            else if(isToday)
            {
                UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
                UIMgr.Single().DestroyUI<UITestingParent>();
                SceneManager.Instance.LoadMainLineNextScene(false);
                isToday = false;
            }
        }
	}

    void OnDestroy()
    {
        Instance = null;
    }
}
