/*
 * Daily task menu with story, games, test and back buttons. Awake registers clicks and keyboard
 * navigation over the four buttons in that order. initData sets the title and, on a first visit,
 * greys out and disables the games and test buttons. An entry button disables its collider, then
 * after a 0.2 delay passes 1, 2 or 3 to ClickCallBack and re-enables the collider; back destroys
 * the panel directly.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日任务
/// </summary>
public class UITaskPanel : UIKeyBoardBase {
    public ClickCallBackDelegate ClickCallBack;

    public GameObject storyLineButton;
    public GameObject gamesButton;
    public GameObject testParentButton;

    public UISprite titleSprite;
    public GameObject backButton;

    List<GameObject> buttons;

    private int curUpOrDownID = -1;
    /// <summary>
    /// Starts at -1, so the first MoveRight selects index 0 (story) and the first MoveLeft wraps to
    /// index 3 (back).
    /// </summary>
    private int curRightOrLeftID = -1;
    private GameObject go;

    void Awake() {
        UiHelper.onClick(HandleEnterButtonEvent, storyLineButton, gamesButton, testParentButton, backButton);

        ShowFisrtButtonEvent = ShowFisrtButton;
        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;
        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;
        triggerClickEvent = TriggerClickEvent;

        buttons = new List<GameObject>();
        buttons.Add(storyLineButton);
        buttons.Add(gamesButton);
        buttons.Add(testParentButton);
        buttons.Add(backButton);
    }

    GameObject ShowFisrtButton() {
        return buttons[0];
    }

    GameObject MoveRight() {
        curRightOrLeftID++;
        if (curRightOrLeftID >= buttons.Count) {
            curRightOrLeftID = 0;
        }
        GameObject go = buttons[curRightOrLeftID].gameObject;
        return go;
    }

    GameObject MoveLeft() {
        curRightOrLeftID--;
        if (curRightOrLeftID < 0) {
            curRightOrLeftID = buttons.Count - 1;
        }
        GameObject go = buttons[curRightOrLeftID].gameObject;
        return go;
    }

    /// <summary>
    /// Skips buttons whose collider is disabled, so greyed-out or pending buttons cannot be entered
    /// from the keyboard either.
    /// </summary>
    void TriggerClickEvent(GameObject go) {
        BoxCollider col = go.GetComponent<BoxCollider>();
        if (col != null && !col.enabled) {
            return;
        }
        HandleEnterButtonEvent(go);
    }

    public void initData(bool isFirst, ClickCallBackDelegate _ClickCallBack) {
        titleSprite.spriteName = isFirst ? "today's task" : "review";
        titleSprite.MakePixelPerfect();

        ClickCallBack = _ClickCallBack;
        if (isFirst) {
            // 125/255 is about 0.49, a mid grey applied to both the background and the animated
            // sprite.
            gamesButton.transform.FindChild("bg").GetComponent<UISprite>().color = new Color(125f / 255, 125f / 255, 125f / 255);
            testParentButton.transform.FindChild("bg").GetComponent<UISprite>().color = new Color(125f / 255, 125f / 255, 125f / 255);

            gamesButton.transform.FindChild("Animation").FindChild("sprite").GetComponent<UISprite>().color = new Color(125f / 255, 125f / 255, 125f / 255);
            testParentButton.transform.FindChild("Animation").FindChild("sprite").GetComponent<UISprite>().color = new Color(125f / 255, 125f / 255, 125f / 255);
            gamesButton.GetComponent<BoxCollider>().enabled = false;
            testParentButton.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Back is handled at once. Any other button is remembered in go, locked by disabling its
    /// collider, and reported after the delay.
    /// </summary>
    private void HandleEnterButtonEvent(GameObject _go) {
        if (_go == backButton) {
            UIMgr.Single().DestroyUI<UITaskPanel>();
            if (UIMgr.Single().GetUI<UILobby>() != null) {
                UIMgr.Single().GetUI<UILobby>().Monkey.PlayIdleAnimation();
            }
            return;
        }

        go = _go;
        go.GetComponent<BoxCollider>().enabled = false;
        UITools.delayDo(0.2f, SendMessage);
    }

    /// <summary>
    /// Maps story to 1, games to 2 and test to 3. With no callback nothing is sent, but the
    /// collider is still re-enabled.
    /// </summary>
    void SendMessage() {
        if (ClickCallBack != null) {
            if (go == storyLineButton) {
                ClickCallBack(1);
            } else if (go == gamesButton) {
                ClickCallBack(2);
            } else if (go == testParentButton) {
                ClickCallBack(3);
            }
        }
        go.GetComponent<BoxCollider>().enabled = true;
    }
}
