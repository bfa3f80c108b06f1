/*
 * Shows the client version number and lets keyboard input cycle through Buttons. Up and down share
 * the left/right index, so all four directions walk the same list, and a chosen button is
 * activated through its ClickRole component.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIVersionNumber : UIKeyBoardBase
{
    public List<GameObject> Buttons;

    public UILabel verstionNumberLable;
    int curUpOrDownID = -1;
    int curRightOrLeftID = -1;

    void Awake()
    {
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;
        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;
        triggerClickEvent = TriggerClickEvent;
    }

    void Start()
    {
        verstionNumberLable.text = "版本号:" + ClientRoot.get().versionNum;
    }

    /// <summary>
    /// Returns null for an empty list instead of indexing into it.
    /// </summary>
    public GameObject ShowFisrtButton()
    {
        if (Buttons.Count > 0)
            return Buttons[0];
        return null;
    }

    GameObject MoveRight()
    {
        curRightOrLeftID++;
        if (curRightOrLeftID >= Buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        GameObject go = Buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    GameObject MoveLeft()
    {
        curRightOrLeftID--;
        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = Buttons.Count - 1;
        }
        GameObject go = Buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    /// <summary>
    /// Identical to MoveRight: down and right both step forward, wrapping from the last button to
    /// index 0.
    /// </summary>
    GameObject MoveDown()
    {
        curRightOrLeftID++;
        if (curRightOrLeftID >= Buttons.Count)
        {
            curRightOrLeftID = 0;
        }
        GameObject go = Buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    GameObject MoveUp()
    {
        curRightOrLeftID--;
        if (curRightOrLeftID < 0)
        {
            curRightOrLeftID = Buttons.Count - 1;
        }
        GameObject go = Buttons[curRightOrLeftID];
        Debug.Log(go.name);
        return go;
    }

    /// <summary>
    /// Every navigable button needs a ClickRole component for this call.
    /// </summary>
    void TriggerClickEvent(GameObject go)
    {
        go.GetComponent<ClickRole>().OnMouseDown();
    }
}
