/*
 * Drives the in-scene dialog and feedback layer. It plays a dialogue line with its sound and
 * closes it when the sound's length has passed or the player skips; Update then fires
 * MusicAsideCallBack about half a second later. Update also polls several manager singletons each
 * frame to hide or show the word and role card counters, and to reveal a skip button two seconds
 * into a selection phase. Helpers place the pointer, click effect and card-flight visuals by
 * converting world positions to NGUI positions. Clicks from the back, dialog-skip and skip buttons
 * all go through onClick.
 */
using System;
using UnityEngine;

/// <summary>
/// 玩家基地界面
/// </summary>
public class UISence : UIKeyBoardBase {
    /// <summary>
    /// 退出场景按钮
    /// </summary>
    public GameObject backButton;

    /// <summary>
    /// 离开本场景的 事件处理
    /// </summary>
    public HandleCallBackEventMethod LeftSecenCallBack;

    /// <summary>
    /// 结束音乐播放 切换场景后 将创建回到原先的场景
    /// </summary>
    public HandleCallBackEventMethod MusicAsideCallBack;

    /// <summary>
    /// Its parent must carry a UITexture, which Start sizes the label against, and a TweenPosition,
    /// which the first showDialog plays; deactivating that parent is what hides the whole dialog.
    /// </summary>
    public UILabel DialogLabel;
    /// <summary>
    /// 获取道具飞起来的 事件
    /// </summary>
    public GameObject PropChange;
    /// <summary>
    /// Serves as the dialog's skip target and as the object the corner border is drawn around while
    /// a dialog is open.
    /// </summary>
    public GameObject skipDialog;

    /// <summary>
    /// 可点击效果 类似手指
    /// </summary>
    public GameObject Finger;
    /// <summary>
    /// Second pointer, used only by ShowCanClickEffect; HideFinger does not deactivate it.
    /// </summary>
    public GameObject FingerCopy;

    /// <summary>
    /// Each card needs a child named Number that holds a UILabel, which Awake looks up.
    /// </summary>
    public GameObject wordCard;
    public GameObject roleCard;

    public GameObject skipButton;

    /// <summary>
    /// 点击特效
    /// </summary>
    private GameObject fingerClickEffect;

    /// <summary>
    /// 是否已经播放了 对话框出现的动画
    /// </summary>
    private bool isPlayDialogAnim;

    /// <summary>
    /// 获取汉字卡移动的特效
    /// </summary>
    public GameObject CardMoveEffectObj;

    /// <summary>
    /// Cached in Awake and rewritten by MoveOnFinished when a card flight lands.
    /// </summary>
    UILabel wordCardNumLable;
    UILabel roleCardNumLable;

    public UISence()
    {
    }

    /// <summary>
    /// Sets timeScale back to 1 and registers the keyboard back handler. It then fills both
    /// counters from PlayerData and starts with both cards and the skip button hidden; Update
    /// decides when they reappear.
    /// </summary>
    void Awake() {
        Time.timeScale = 1;
        leftCurPageEvent = LeftCurPageCallBack;

        wordCardNumLable = wordCard.transform.FindChild("Number").GetComponent<UILabel>();
        roleCardNumLable = roleCard.transform.FindChild("Number").GetComponent<UILabel>();

        wordCardNumLable.text = PlayerData.curChapterWordCardNum + "";
        // The role card shows latestCompleteChapter here, while MoveOnFinished later shows that
        // value plus one without storing it.
        roleCardNumLable.text = PlayerData.latestCompleteChapter + "";

        wordCard.gameObject.SetActive(false);
        roleCard.gameObject.SetActive(false);
        skipButton.gameObject.SetActive(false);
    }

    void Start() {
        UiHelper.onClick(onClick, backButton,
        skipDialog, skipButton);

        /*
         * 对话文字的最大宽度为背景的90%
         */
        int width = (int)(DialogLabel.transform.parent.GetComponent<UITexture>().width * 0.9f);
        DialogLabel.width = width;
    }

    public GameObject LeftCurPageCallBack() {
        onClick(backButton);
        return backButton;
    }

    /// <summary>
    /// Projects the world point to screen space through Camera.main and back into NGUI world space.
    /// It moves PropChange there with z flattened to 0, then parents a WordAddOne or PersonAddOne
    /// popup under it, depending on isHanZiCard.
    /// </summary>
    public void ShowPropChangeTitle(Vector3 position, int inteval, bool isHanZiCard = true) {
        Vector3 vec = Camera.main.WorldToScreenPoint(position);

        Vector3 aimPos = Vector3.zero;

        // 这里可能保存NGUI的主摄像机是null ，只能用这种方法才解决那 坐标错位的问题
        if (UICamera.currentCamera == null) {
            aimPos = UICamera.mainCamera.ScreenToWorldPoint(vec);
        } else {
            aimPos = UICamera.currentCamera.ScreenToWorldPoint(vec);
        }

        aimPos = new Vector3(aimPos.x, aimPos.y, 0);
        PropChange.transform.position = aimPos;

        if (isHanZiCard) {
            UIPersonAdd1 uiCardAdd1 = UIMgr.Single().CreateOrGetUI<UIPersonAdd1>(ClientGlobalData.UIPrefabPath + "WordAddOne");
            uiCardAdd1.gameObject.transform.parent = PropChange.transform;
        } else {
            UIPersonAdd1 uiCardAdd1 = UIMgr.Single().CreateOrGetUI<UIPersonAdd1>(ClientGlobalData.UIPrefabPath + "PersonAddOne");
            uiCardAdd1.gameObject.transform.parent = PropChange.transform;
        }
    }

    /// <summary>
    /// Uses UITools.WordPostionToNGUIPostion instead of the camera round trip in
    /// ShowPropChangeTitle, and zeroes z so the pointer sits on the UI plane.
    /// </summary>
    public void ShowFinger(Vector3 position) {
        Vector3 aimPos = UITools.WordPostionToNGUIPostion(position);

        aimPos = new Vector3(aimPos.x, aimPos.y, 0);
        Finger.transform.position = aimPos;
        Finger.gameObject.SetActive(true);
    }

    // 展示可点击效果
    public void ShowCanClickEffect(Vector3 position) {
        // Loads and instantiates the Main/Effect/Cure effect once and reuses it until HideFinger
        // destroys it. The effect keeps the raw world x and y at z -40, while FingerCopy gets the
        // converted NGUI position and the corner border is wrapped around it. Any exception is
        // only logged, so the caller carries on.
        try {
            if (fingerClickEffect == null) {
                fingerClickEffect = (GameObject)GameObject.Instantiate(Resources.Load<GameObject>("Main/Effect/Cure"));
            }
            fingerClickEffect.transform.position = new Vector3(position.x, position.y, -40);
            fingerClickEffect.SetActive(true);

            fingerClickEffect.transform.position = new Vector3(position.x, position.y, -40);


            Vector3 aimPos = UITools.WordPostionToNGUIPostion(position);

            aimPos = new Vector3(aimPos.x, aimPos.y, 0);
            FingerCopy.transform.position = aimPos;
            FingerCopy.gameObject.SetActive(true);

            UIMgr.Single().CreateUICornerBorder(FingerCopy.gameObject, false, true);
        } catch (Exception e) {
            Debug.Log(" Exception : " + e.Message);
        }
    }

    // 隐藏可点击效果
    public void HideFinger() {
        // Removes the corner border, hides Finger and destroys the effect, nulling the field so
        // the next ShowCanClickEffect creates a fresh one.
        UIMgr.Single().DestoryUICornerBorder();
        Finger.gameObject.SetActive(false);

        if (fingerClickEffect != null) {
            GameObject.Destroy(fingerClickEffect.gameObject);
            fingerClickEffect = null;
        }
    }

    /// <summary>
    /// 返回音效的长度
    /// </summary>
    /// <param name="p_dialogID"></param>
    /// <param name="hideBg"></param>
    /// <returns></returns>
    public float showDialog(String p_dialogID, bool hideBg = false) {
        // Returns the sound length from playBackValue and arms the countdown with it. Update hides
        // the dialog at that moment, and DelayCallBackEvent then fires MusicAsideCallBack 0.5
        // seconds later. Example: a 3.2 s clip started at t=10 closes at 13.2 and calls back at
        // about 13.7. The slide-in tween plays once per instance, guarded by isPlayDialogAnim.
        skipDialog.SetActive(true);

        if (!isPlayDialogAnim) {
            TweenPosition tp = (TweenPosition)DialogLabel.transform.parent.GetComponent<TweenPosition>();
            tp.enabled = true;
            tp.PlayForward();

            isPlayDialogAnim = true;
        }

        DialogueItem w = DialogueItem.get().GetData(p_dialogID);
        //有时候有个坑 中文冒号和英文冒号 是两个东西 注意输入
        String DialogueText = w.Content.Replace("：“", ":\"");
        DialogueText = DialogueText.Replace("”", "\"");
        DialogLabel.text = DialogueText;
        float musicBackHead = CClientApp.get().SoundMgr.playBackValue(w.Music, _eSoundLayer.LayerNormal);
        DialogLabel.transform.parent.gameObject.SetActive(true);
        DialogLabel.transform.gameObject.SetActive(true);

        // Uses real time, so the countdown ignores Time.timeScale.
        endTime = Time.realtimeSinceStartup + musicBackHead;
        startCountdown = true;

        // With hideBg the background is hidden at once and no corner border is drawn, but the
        // countdown and its callback still run.
        if (hideBg) {
            DialogLabel.transform.parent.gameObject.SetActive(false);
        } else {
            UIMgr.Single().CreateUICornerBorder(skipDialog.gameObject, false, true);
        }

        // 移动动画过了后 这里必须要启用 对话文字 
        DialogLabel.enabled = true;

        return musicBackHead;
    }

    #region 可以跳过了 显示按钮
    /// <summary>
    /// Called by name through Invoke in Update, two seconds after a selection phase starts, so the
    /// method name and that string must match.
    /// </summary>
    private void ShowSkipButton() {
        skipButton.gameObject.SetActive(true);
    }

    #endregion

    #region 自动关闭对话框
    // 计时器
    private bool startCountdown;
    /// <summary>
    /// Real time at which the dialog closes; it only matters while startCountdown is true.
    /// </summary>
    private float endTime;
    // 播放 完动画后才关闭 掉
    private bool DelayMusicCallBackState = false;
    /// <summary>
    /// Real time after which MusicAsideCallBack fires, set 0.5 s past the moment the dialog closed.
    /// </summary>
    private float delayMusicCallBackWaitTime;
    /// <summary>
    /// Latch that schedules the two-second Invoke once; only showBoxCollider clears it.
    /// </summary>
    private bool ShowSkipButtonState;

    /// <summary>
    /// Runs every frame, and the order of its blocks matters. Cards are hidden during selection,
    /// testing or combine screens, but the later ChapterMgr block shows wordCard again in the same
    /// frame if a chapter is active too. After that come the dialog countdown and the delayed
    /// callback.
    /// </summary>
    void Update() {
        // 汉字选择时候 移除 卡片
        if ((SelectHanZiMgr.Instance != null) || (SelectSoundMgr.Instance != null) || (UITestingParent.Instance != null) || (UICombineWords.Instance != null)) {
            if (wordCard.gameObject.activeSelf || roleCard.gameObject.activeSelf) {
                wordCard.gameObject.SetActive(false);
                roleCard.gameObject.SetActive(false);
            }
        }

        // 汉字选择时候创建定时器 如果时间变为true 则 显示跳过按钮
        if ((SelectHanZiMgr.Instance != null) || (SelectSoundMgr.Instance != null)) {
            if (!ShowSkipButtonState) {
                ShowSkipButtonState = true;
                Invoke("ShowSkipButton", 2f);
            }
        } else {
            // Outside selection the skip button is forced hidden every frame. ShowSkipButtonState
            // stays set, so a later selection phase schedules no new Invoke until the skip button
            // has been used.
            skipButton.gameObject.SetActive(false);
        }

        if (ChapterMgr.Instance != null) {
            if (!wordCard.gameObject.activeSelf) {
                wordCard.gameObject.SetActive(true);
            }

            if (roleCard.gameObject.activeSelf) {
                roleCard.gameObject.SetActive(false);
            }
        }

        // 自动关闭是我故意设置的case
        if (startCountdown && Time.realtimeSinceStartup >= endTime) {
            startCountdown = false;

            DialogLabel.transform.parent.gameObject.SetActive(false);
            DelayCallBackEvent();
        }

        // 如果是UI 章节 则点击完按钮就马上执行 玩家交互 不会让按钮在等待一会才执行
        if (DelayMusicCallBackState && (Time.realtimeSinceStartup >= delayMusicCallBackWaitTime)) {
            DelayMusicCallBackState = false;

            if (MusicAsideCallBack != null) {
                MusicAsideCallBack();

                // Inside a chapter the callback is kept for every later dialog; elsewhere it fires
                // once and is cleared.
                if (ChapterMgr.Instance == null) {
                    MusicAsideCallBack = null;
                }
            }
        }
    }

    /// <summary>
    /// Shared by auto-close and manual skip: schedules the callback 0.5 s ahead for Update and
    /// removes the corner border.
    /// </summary>
    private void DelayCallBackEvent() {
        DelayMusicCallBackState = true;
        delayMusicCallBackWaitTime = Time.realtimeSinceStartup + 0.5f;

        UIMgr.Single().DestoryUICornerBorder();
    }
    #endregion

    /// <summary>
    /// Public entry points that reuse onClick, so outside callers pass through the same checks as
    /// taps.
    /// </summary>
    public void Skip() {
        onClick(skipDialog);
    }

    public void LeftCurChapter() {
        onClick(backButton);
    }

    /// <summary>
    /// The back button opens the UIExit prefab, then either calls LeftSecenCallBack or, when none
    /// is set, just removes the corner border. Dialog skip stops the normal sound layer, hides the
    /// dialog and starts the same 0.5 s delayed callback as auto-close. The skip button disables
    /// its collider until showBoxCollider runs.
    /// </summary>
    void onClick(GameObject go) {
        if (go == backButton) {
            UIMgr.Single().CreateOrGetUI<UIExit>(ClientGlobalData.UIPrefabPath + "UIExit");

            if (LeftSecenCallBack != null) {
                LeftSecenCallBack();
            } else {
                UIMgr.Single().DestoryUICornerBorder();
            }
        } else if (go == skipDialog) {
            // Ignores the click while skipDialog's parent has a negative local y or is inactive.
            if (skipDialog.transform.parent.localPosition.y < 0 || !skipDialog.transform.parent.gameObject.activeSelf) {
                return;
            }

            try {
                CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);

                go.gameObject.SetActive(false);
                DialogLabel.transform.parent.gameObject.SetActive(false);

                startCountdown = false;
                DelayCallBackEvent();
            } catch (Exception e) {
                Debug.Log("错误日志：" + e.Message);
            }
        } else if (go == skipButton) {
            go.GetComponent<BoxCollider>().enabled = false;
            // The collider stays off until the delayed showBoxCollider runs, so repeated taps on
            // the button are not registered meanwhile.
            UITools.delayDo(1, showBoxCollider);
        }
    }

    /// <summary>
    /// Restores the collider and hides the button. It then clears the latch, so the next selection
    /// phase schedules the button again, and loads the next main-line scene.
    /// </summary>
    void showBoxCollider() {
        skipButton.GetComponent<BoxCollider>().enabled = true;
        skipButton.SetActive(false);
        ShowSkipButtonState = false;

        SceneManager.Instance.LoadMainLineNextScene();
    }

    #region 获取卡 动画
    /// <summary>
    /// Tween of the card flight started last; only this one is kept, and MoveOnFinished destroys
    /// it.
    /// </summary>
    TweenTransform tp;
    bool mIsWordCard;

    /// <summary>
    /// Places the flight effect at the converted start point and tweens it over 0.7 s onto the word
    /// or role card's transform. mIsWordCard records which counter MoveOnFinished updates.
    /// </summary>
    public void PlayCollectionCardEffect(Vector3 tartgetPosition, bool isWordCard) {
        CardMoveEffectObj.gameObject.SetActive(true);
        mIsWordCard = isWordCard;
        Vector3 aimPos = UITools.WordPostionToNGUIPostion(tartgetPosition);

        aimPos = new Vector3(aimPos.x, aimPos.y, 0);
        CardMoveEffectObj.transform.position = aimPos;

        if (isWordCard) {
            tp = TweenTransform.Begin(CardMoveEffectObj.gameObject, 0.7f, wordCard.transform);
        } else {
            tp = TweenTransform.Begin(CardMoveEffectObj.gameObject, 0.7f, roleCard.transform);
        }
        tp.AddOnFinished(MoveOnFinished);
    }

    /// <summary>
    /// Removes the tween component and hides the effect, then updates and animates the target card
    /// through a ClickRole component that is added if it is missing.
    /// </summary>
    private void MoveOnFinished() {
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        CardMoveEffectObj.gameObject.SetActive(false);

        //玩家获得汉字数量+1
        if (mIsWordCard) {
            // Word cards store the increment in PlayerData: 4 becomes 5 and the label shows 5.
            PlayerData.curChapterWordCardNum++;
            wordCardNumLable.text = PlayerData.curChapterWordCardNum + "";
            ClickRole cr = wordCard.GetComponent<ClickRole>();
            if (cr == null) {
                cr = wordCard.AddComponent<ClickRole>();
            }
            cr.PlayAnimat("Button");
        } else {
            // The role card only displays latestCompleteChapter + 1 (2 shows 3) and leaves
            // PlayerData unchanged, so a new Awake shows 2 again.
            roleCardNumLable.text = (PlayerData.latestCompleteChapter + 1) + "";
            ClickRole cr = roleCard.GetComponent<ClickRole>();
            if (cr == null) {
                cr = roleCard.AddComponent<ClickRole>();
            }
            cr.PlayAnimat("Button");
        }
    }
    #endregion
}
