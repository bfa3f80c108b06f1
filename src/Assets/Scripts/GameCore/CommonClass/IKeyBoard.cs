/*
 * UIKeyBoardBase is a navigation adapter. A screen assigns delegates for its first item, four-way
 * moves, leaving the chapter, quitting a list and clicking, and callers such as KeyboardMgr use
 * them through the wrapper methods. Each wrapper that returns a GameObject calls its delegate if
 * one is assigned and returns null otherwise, so a screen may leave any direction unhandled and
 * callers must cope with null. TriggerClickEvent likewise does nothing without a delegate and
 * passes its target through unchanged, null included.
 */
using UnityEngine;

public class UIKeyBoardBase : MonoBehaviour
{
    /// <summary>
    /// If several handlers are combined into one of these delegates, all of them run and the
    /// wrapper returns the result of the last one.
    /// </summary>
    public delegate GameObject MoveCallBackEventDelegate();
    public delegate void TriggerClickEventDelegate(GameObject go);

    public MoveCallBackEventDelegate leftCurPageEvent;
    public MoveCallBackEventDelegate ShowFisrtButtonEvent;
    public MoveCallBackEventDelegate moveUpEvent;
    public MoveCallBackEventDelegate moveDownEvent;
    public MoveCallBackEventDelegate moveRightEvent;
    public MoveCallBackEventDelegate moveLeftEvent;
    public MoveCallBackEventDelegate quitItemList;


    public TriggerClickEventDelegate triggerClickEvent;

	/// <summary>
	/// 离开当前章节
	/// </summary>
	/// <returns>The cur chapter.</returns>
	public GameObject LeftCurChapter()
	{
		if (leftCurPageEvent != null)
		{
			return leftCurPageEvent();
		}

		return null;
	}
	/// <summary>
	/// 显示当前的第一物体
	/// </summary>
	/// <returns>The fisrt button.</returns>
	public GameObject ShowFisrtButton()
	{
		if (ShowFisrtButtonEvent != null)
		{
			return ShowFisrtButtonEvent();
		}

		return null;
	}
	/// <summary>
	/// 向上移动
	/// </summary>
	/// <returns>The up.</returns>
	public GameObject MoveUp()
	{
        if (moveUpEvent != null)
        {
            return moveUpEvent();
        }

        return null;
	}
	public GameObject QuitCurList()
	{
		if (quitItemList != null)
		{
			return quitItemList();
		}

		return null;
	}


	public GameObject MoveDown()
	{
        if (moveDownEvent != null)
        {
            return moveDownEvent();
        }

        return null;
	}

	public GameObject MoveRight()
	{
        if (moveRightEvent != null)
        {
            return moveRightEvent();
        }

        return null;
	}

	public GameObject MoveLeft()
	{
        if (moveLeftEvent != null)
        {
            return moveLeftEvent();
        }

        return null;
	}
	/// <summary>
	/// 按键触发
	/// </summary>
	/// <param name="go">Go.</param>
	public void TriggerClickEvent(GameObject go)
	{
		if (triggerClickEvent != null)
		{
			triggerClickEvent(go);
		}
	}
}
