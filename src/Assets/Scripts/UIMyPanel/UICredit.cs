/*
 * Supplies the keyboard or remote navigation callbacks for the credits panel. Start fills the
 * delegate fields inherited from UIKeyBoardBase with the methods here. The left and right moves
 * step a shared index, curRightOrLeftID, through the buttons list and wrap at both ends. A click
 * is passed to the button's ClickCard component. A previous-page request is handed to the UISence
 * UI fetched from UIMgr.
 */
using System.Collections.Generic;
using UnityEngine;

//制作人员名单
public class UICredit :UIKeyBoardBase
{
    public List<UnityEngine.GameObject> buttons;
    UISence sence;
    private int curUpOrDownID = -1;             //当前上下按钮组 位置标志
    /// <summary>
    /// Starts at -1, so the first move right lands on index 0 and the first move left wraps to the
    /// last button.
    /// </summary>
    private int curRightOrLeftID = -1;          //当前左右按钮组 位置标志 

    void Start () {
		leftCurPageEvent = new MoveCallBackEventDelegate(LeftCurPageEventCallBack);
		ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButtonCallBack);
		moveRightEvent = new MoveCallBackEventDelegate (MoveRightCallBack);
		moveLeftEvent = new MoveCallBackEventDelegate (MoveLeftCallBack);
		triggerClickEvent = new TriggerClickEventDelegate (TriggerClickEventCallBack);
    }

    /// <summary>
    /// 上一页按钮的回调函数
    /// </summary>
    /// <returns></returns>
    public GameObject LeftCurPageEventCallBack()
    {
        // The UISence is looked up again on every call rather than cached, and the method returns
        // null when UIMgr has no UISence.
        sence = UIMgr.Single().GetUI<UISence>();
        if (sence != null)
        {
            return sence.LeftCurPageCallBack();
        }
        return null;
    }

	/// <summary>
	/// 展示导航的时候第一个获取焦点的物体
	/// </summary>
	/// <returns>The fisrt button callback.</returns>
    public GameObject ShowFisrtButtonCallBack()
    {
        if (buttons.Count > 0)
        {
            return buttons[0];
        }
        return null;
    }
    /// <summary>
    /// 删除不需要的按钮 
    /// </summary>
    /// <param name="_name">Name.</param>
    public void DeleteNotUseButtons(string _name)
    {
        for (int i = 0; i < buttons.Count; i++) {
            GameObject item = buttons[i];
            // Buttons are matched by GameObject name, and the break means only the first match is
            // removed, which also stops the loop from running over the shortened list.
            if (item.name == _name) {
                Debug.LogError("Remove name = " + _name);
                buttons.Remove(item);
                item = null;
                break;
            }
        }
    }
	//当向右移时动按钮的回调函数
	private GameObject MoveRightCallBack()
    {
		curRightOrLeftID ++;
		// Wraps forward: with 3 buttons the index goes 2 -> 3 -> 0. On an empty list the index
		// still resets to 0, but the count check below skips the lookup and null is returned.
		if (curRightOrLeftID >= buttons.Count) {
			curRightOrLeftID = 0;
		}
		GameObject go = null;
        if (buttons.Count > 0)
        {
            go = buttons[curRightOrLeftID];
            Debug.Log(go.name);
        }
        return go;
	}

	//当向左移动按钮的回调函数
	private GameObject MoveLeftCallBack()
    {
        Debug.LogWarning("curRightOrLeftID : " + curRightOrLeftID);
		curRightOrLeftID --;
		// Wraps backward: from the initial -1 the index becomes -2 and then Count - 1, so with 3
		// buttons the first move left selects index 2.
		if (curRightOrLeftID < 0) {
			curRightOrLeftID = buttons.Count - 1;
		}
		GameObject go = null;
        if (buttons.Count > 0)
        {
            go = buttons[curRightOrLeftID];
            
            Debug.Log(go.name);
        }
        return go;
    }
	//当点击按钮的时候调用的函数
	private void TriggerClickEventCallBack(GameObject go)
    {
		// Buttons without a ClickCard are only logged and nothing else happens.
		ClickCard click = go.GetComponent<ClickCard> ();
        Debug.LogError(go.name);
        if(click!=null)
        {
            click.OnMouseDown();
        }
	}    
        void OnDisable()
        {            
        }

        void OnEnable()
        {            

        }
}
