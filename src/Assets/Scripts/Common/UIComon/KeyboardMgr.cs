/*
 * Drives keyboard and remote-control navigation of the UI, on the TV platform only. Each frame,
 * Update reads the last GUI event stored by OnGUI and maps confirm, arrow and escape input to
 * click, move or leave actions. Each handler picks a UIKeyBoardBase in the same priority order: a
 * current UI with a UIExit component, then a live SelectSoundMgr, then a live SelectHanZiMgr, and
 * last the current UI itself. Move results go into targetButton, which is outlined through
 * CreateUICornerBorder and later passed to the click trigger. ShowFirstButton only arms a timer,
 * and the first highlight appears when Update sees that timer expire.
 */
using UnityEngine;

public class KeyboardMgr : MonoBehaviour
{
    /// <summary>
    /// Holds the object returned by the last move or first-button call and keeps it until a later
    /// call replaces it; TriggleEvent clicks this object.
    /// </summary>
    private GameObject targetButton = null;
    /// <summary>
    /// Assigned in Start, so it is null until this component has started, and a later instance
    /// overwrites it.
    /// </summary>
    public static KeyboardMgr Instance;
    /// <summary>
    /// Absolute realtimeSinceStartup deadline at which the pending first-button highlight runs.
    /// </summary>
    float time = 0;
    private bool isShow = false;
    Event e;
    /// <summary>
    /// Counts the Update frames that carry a key event, whatever the key; on every third such frame
    /// it wraps to 0 and turns confirm back on.
    /// </summary>
    int deltaTime = 0;
    /// <summary>
    /// Gate for confirm: cleared after TriggleEvent runs, so repeated confirm events do not click
    /// again until deltaTime next wraps.
    /// </summary>
    bool isOk = true;
    public void Start()
    {
        Instance = this;
        e = Event.current;
        
    }

	/// <summary>
	/// 显示当前界面的第一选中物体
	/// </summary>
	public void ShowFirstButton()
	{
        // Selection screens wait 2 s and all others 0.2 s; realtimeSinceStartup is used, so the
        // delay still runs while Time.timeScale is 0.
        if (SelectSoundMgr.Instance != null || SelectHanZiMgr.Instance != null)
        {
            UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
            time = Time.realtimeSinceStartup + 2f;
        }
        else
        {
            time = Time.realtimeSinceStartup + 0.2f;
        }
        isShow = true;
	}

    void Update()
    {
        // On any other platform all of this is skipped, including the first-button timer.
        if (ClientRoot.get().gamePlatformType != GamePlatformType.TV_Set_Platform)
        {
            return;
        }
        // Runs once per ShowFirstButton call, because isShow is cleared before the highlight is
        // drawn.
        if (isShow && Time.realtimeSinceStartup > time)
        {
            isShow = false;
            delayShowFirstButton();
        }
        if (Input.GetMouseButtonUp(0))
        {
            UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
            if (ui != null)
            {
                 Debug.Log(ui.name);
            }
            else
            {
                Debug.Log("NULL NULL NULL NULL NULL NULL");
            }
           
        }
		// e is the event stored by the latest OnGUI call, and Unity runs OnGUI after Update, so
		// this input comes from an earlier frame's GUI pass.
		if(e != null&&e.isKey)
		{
			// Confirm is recognised either from raw key codes on the event or from several named
			// input buttons; the branches exclude each other, so at most one action runs per
			// frame.
			if(e.keyCode == (KeyCode)10 ||Input.GetButtonUp("Space")||e.keyCode == (KeyCode)66 || e.keyCode == (KeyCode)23 || Input.GetButtonUp("Fire1")|| Input.GetButtonUp("Enter"))
			{
                if (isOk)
                {
                    TriggleEvent();
                    isOk = false;
                }
			}
			else if(Input.GetButtonUp("Left"))
			{
				MoveLeft();
			}
			else if(Input.GetButtonUp("Right"))
			{
				MoveRight();
			}
			else if(Input.GetButtonUp("Up"))
			{
				MoveUp();
			}
			else if(Input.GetButtonUp("Down"))
			{
				MoveDown();
			}
            else if (Input.GetButtonUp("Escape"))
            {
                LeftCurChapter();
            }
            // Example: with deltaTime at 0, a confirm frame triggers and clears isOk (deltaTime
            // becomes 1); two more key frames take it to 3, wrap it to 0 and re-enable confirm. If
            // confirm fires while deltaTime is already 2, it is re-enabled in that same frame.
            deltaTime++;
            if (deltaTime >= 3)
            {
                deltaTime = 0;
                isOk = true;
            }
		}
    }
	/// <summary>
	/// 当按键按下的时候回调
	/// </summary>
	void OnGUI()
	{
		// Unity may call OnGUI several times per frame, once per GUI event, so e ends up holding
		// the last event of that pass.
		e = Event.current;
	}
    /// <summary>
    /// Uses the same priority as the move handlers, but its final branch needs both the current UI
    /// and its UIKeyBoardBase, and nothing happens if no branch matches.
    /// </summary>
    private void delayShowFirstButton()
    {
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        if (exitobj != null)
        {
            targetButton = obj.ShowFisrtButton();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (SelectSoundMgr.Instance != null)
        {
            targetButton = SelectSoundMgr.Instance.GetComponent<UIKeyBoardBase>().ShowFisrtButton();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (SelectHanZiMgr.Instance != null)
        {
            targetButton = SelectHanZiMgr.Instance.GetComponent<UIKeyBoardBase>().ShowFisrtButton();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (ui != null && obj != null)
        {
            targetButton = obj.ShowFisrtButton();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
    }
    /// <summary>
    /// Each Move handler asks the chosen navigator for the next object in its direction and
    /// outlines it. The third border argument is true for the current UI's own navigator and false
    /// for the two selection managers.
    /// </summary>
    private void MoveDown()
    {
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        // A UIExit on the current UI wins over any open selection manager.
        if (exitobj != null)
        {
            targetButton = obj.MoveDown();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (SelectSoundMgr.Instance != null)
        {
            targetButton = SelectSoundMgr.Instance.GetComponent<UIKeyBoardBase>().MoveDown();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (SelectHanZiMgr.Instance != null)
        {
            targetButton = SelectHanZiMgr.Instance.GetComponent<UIKeyBoardBase>().MoveDown();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else
        {
            targetButton = ui.GetComponent<UIKeyBoardBase>().MoveDown();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
    }
    private void MoveUp()
    {
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        if (exitobj != null)
        {
            targetButton = obj.MoveUp();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (SelectSoundMgr.Instance != null)
        {
            targetButton = SelectSoundMgr.Instance.GetComponent<UIKeyBoardBase>().MoveUp();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (SelectHanZiMgr.Instance != null)
        {
            targetButton = SelectHanZiMgr.Instance.GetComponent<UIKeyBoardBase>().MoveUp();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else
        {
            targetButton = ui.GetComponent<UIKeyBoardBase>().MoveUp();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
    }
    private void MoveLeft()
    {
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        if (exitobj != null)
        {
            targetButton = obj.MoveLeft();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (SelectSoundMgr.Instance != null)
        {
            targetButton = SelectSoundMgr.Instance.GetComponent<UIKeyBoardBase>().MoveLeft();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (SelectHanZiMgr.Instance != null)
        {
            targetButton = SelectHanZiMgr.Instance.GetComponent<UIKeyBoardBase>().MoveLeft();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else
        {
            targetButton = ui.GetComponent<UIKeyBoardBase>().MoveLeft();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
    }
    private void MoveRight()
    {
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        if (exitobj != null)
        {
            targetButton = obj.MoveRight();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (SelectSoundMgr.Instance != null)
        {
            targetButton = SelectSoundMgr.Instance.GetComponent<UIKeyBoardBase>().MoveRight();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else if (SelectHanZiMgr.Instance != null)
        {
            targetButton = SelectHanZiMgr.Instance.GetComponent<UIKeyBoardBase>().MoveRight();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, false);
        }
        else
        {
            targetButton = ui.GetComponent<UIKeyBoardBase>().MoveRight();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
    }
    /// <summary>
    /// 按键触发
    /// </summary>
    private void TriggleEvent()
    {
        // Clicks targetButton through the navigator chosen in the usual priority order; the
        // selection managers get the click directly, and only when a target exists.
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        UIExit exitobj = ui.GetComponent<UIExit>();
        if (exitobj != null)
        {
            if (obj != null)
            {
                obj.TriggerClickEvent(targetButton);
            }
        }
        else if (SelectSoundMgr.Instance != null && targetButton != null)
        {
            SelectSoundMgr.Instance.TriggerClickEvent(targetButton);
        }
        else if (SelectHanZiMgr.Instance != null && targetButton != null)
        {
            SelectHanZiMgr.Instance.TriggerClickEvent(targetButton);
        }
        else if (!DialogSkip())
        {
            // Reached only when DialogSkip found no scene or speech component. On those screens
            // confirm skips instead of clicking, and a null targetButton clicks nothing.
            if (targetButton != null && obj != null)
            {
                {
                    obj.TriggerClickEvent(targetButton);
                }
            }
        }
        
        // The highlight border is destroyed after every confirm, whichever branch ran, so the next
        // move has to draw it again.
        if (UIMgr.Single().uiCorn != null)
        {
            GameObject.Destroy(UIMgr.Single().uiCorn.gameObject);
        }
    }
    private void LeftCurChapter()
    {
        // Escape handling works by screen. The two card screens close their open list and
        // highlight whatever QuitCurList returns. The lobby opens a message box whose confirm
        // callback is ClientRoot.quitGame. Any other screen with a navigator calls its
        // LeftCurChapter and ignores the object it returns.
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UIKeyBoardBase obj = ui.GetComponent<UIKeyBoardBase>();
        if (ui == UIMgr.Single().GetUI<UICardPerson>() || ui == UIMgr.Single().GetUI<UICardWord>())
        {
            targetButton = ui.GetComponent<UIKeyBoardBase>().QuitCurList();
            UIMgr.Single().CreateUICornerBorder(targetButton, false, true);
        }
        else if (ui == UIMgr.Single().GetUI<UILobby>())
        {
            UITools.showMessageBox(PromptErrorType.SelectMode, "温馨提示", "是否要离开游戏!", ClientRoot.get().quitGame, null);
        }
        else if (obj != null)
        {
            obj.LeftCurChapter();
        }

        if (obj != null) Debug.Log(obj.name);
    }

    private bool DialogSkip()
    {
        // Checks the scene component and then the two speech components in that order, calls Skip
        // on the first one found and returns true; it returns false when none is present.
        UnityEngine.MonoBehaviour ui = UIMgr.Single().GetCurUI();
        UISence sence_ui = ui.GetComponent<UISence>();
        UITwoPersonSpeak dialog_ui = ui.GetComponent<UITwoPersonSpeak>();
        UISinglePersonSpeak one_person_ui = ui.GetComponent<UISinglePersonSpeak>();
        if (sence_ui != null)
        {
            // On the scene UI, a collection animation that has a BoxCollider2D also gets its
            // OnMouseDown called before the skip.
            if (CollectionAnimManager.Instance != null && CollectionAnimManager.Instance.GetComponent<BoxCollider2D>() != null)
            {
                CollectionAnimManager.Instance.OnMouseDown();
            }
            sence_ui.Skip();

            return true;
        }
        else if (dialog_ui != null)
        {
            dialog_ui.Skip();

            return true;
        }
        else if (one_person_ui != null)
        {
            one_person_ui.Skip();
            return true;
        }
        return false;
    }
}
