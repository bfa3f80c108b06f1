/*
 * Offers continue and restart choices, reachable by mouse or keyboard, and reports the choice by
 * posting message 20 for continue or 19 for restart through UIMgr.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIWelcomeBack : UIKeyBoardBase
{
    public List<GameObject> buttons;
    public GameObject restartBtn;
    public GameObject continueBtn;
    int curUpOrDownID = -1;
    int curRightOrLeftID = -1;

    /// <summary>
    /// The buttons list is rebuilt here with continue first, so ShowFisrtButton yields continue and
    /// any inspector-assigned list is replaced.
    /// </summary>
    void Awake()
    {
        UiHelper.onClick(onClick, restartBtn, continueBtn);
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;
        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;
        triggerClickEvent = TriggerClickEvent;
        buttons = new List<GameObject>();
        buttons.Add(continueBtn);
        buttons.Add(restartBtn);
    }

    public GameObject ShowFisrtButton()
    {
        return buttons[0];
    }

    GameObject MoveRight()
    {
        curRightOrLeftID++;
        if (curRightOrLeftID >= buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        GameObject go = buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    /// <summary>
    /// From the starting -1, the first left press wraps to restart at index 1, while the first
    /// right press selects continue at index 0.
    /// </summary>
    GameObject MoveLeft()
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
    /// Keyboard activation goes through the same handler as a mouse click.
    /// </summary>
    private void TriggerClickEvent(GameObject go)
    {
        onClick(go);
    }

    void onClick(GameObject go)
    {
        if (go == restartBtn)
        {
            UIMgr.Single().postMsg(19, null);
        }
        else if (go == continueBtn)
        {
            UIMgr.Single().postMsg(20, null);
        }
    }
}
