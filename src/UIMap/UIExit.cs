/*
 * An exit confirmation dialog. Awake wires the Yes and No clicks and the keyboard navigation,
 * appends both buttons to Buttons, and schedules a pause 1.5 real seconds later, which Update
 * applies by setting Time.timeScale to 0. Yes restores the time scale and posts ExitGameApp. No
 * restores time, plays a sound, reverses the entry tween and destroys the dialog when the tween
 * finishes.
 */
using System.Collections.Generic;
using UnityEngine;

//退出时显示的UI
public class UIExit : UIKeyBoardBase {
    public List<GameObject> Buttons;             //所有的按钮
	public GameObject Button_Yes;
	public GameObject Button_No;
	public TweenPosition tweenPosition;
	bool playe;
	float time;
	private int curUpOrDownID = 0;             //当前上下按钮组 位置标志
	private int curRightOrLeftID = 0;          //当前左右按钮组 位置标志 

	private void Awake()
    {
		UiHelper.onClick (onClick, Button_No,Button_Yes);
		ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButtonCallBack);
		moveRightEvent = new MoveCallBackEventDelegate (MoveRightCallBack);
		moveLeftEvent = new MoveCallBackEventDelegate (MoveLeftCallBack);
		triggerClickEvent = new TriggerClickEventDelegate (TriggerClickEventCallBack);


		// The two buttons are appended after any entries set in the inspector, so navigation
		// cycles over all of them. Because the index starts at 0, the first move right selects
		// index 1.
		Buttons.Add (Button_Yes);
		Buttons.Add (Button_No);
		// realtimeSinceStartup keeps advancing when timeScale is 0, so the deadline still works
		// once the pause has begun.
		time = Time.realtimeSinceStartup + 1.5f;
		playe = true;
	}

	public GameObject ShowFisrtButtonCallBack()
	{
		if(Buttons.Count >0)
		{
			return Buttons [0];
		}
		return null;
	}

	//当向右移时动按钮的回调函数
	private GameObject MoveRightCallBack()
	{
		curRightOrLeftID ++;
		if (curRightOrLeftID >= Buttons.Count) {
			curRightOrLeftID = 0;
		}

		// No empty check is needed here because Awake has already added two buttons.
		GameObject go = Buttons [curRightOrLeftID];
		Debug.Log (go.name);
		return go;
	}

	//当向左移动按钮的回调函数
	private GameObject MoveLeftCallBack()
	{
		curRightOrLeftID --;
		if (curRightOrLeftID < 0) {
			curRightOrLeftID = Buttons.Count - 1;
		}

		GameObject go = Buttons [curRightOrLeftID];
		Debug.Log (go.name);
		return go;
	}
	//当点击按钮的时候调用的函数
	private void TriggerClickEventCallBack(GameObject go)
    {
		onClick (go);
	}
	void Update()
	{
		if(playe && time < Time.realtimeSinceStartup)
		{
			playe = false;
			// The game keeps running for the first 1.5 seconds after the dialog opens and only
			// then freezes.
			Time.timeScale = 0;
		}
	}
	private void onClick(GameObject go)
    {
		if (go == Button_Yes)
		{
			Time.timeScale = 1;
            UIMgr.Single().postMsg((int)_eUiMsg.ExitGameApp, null);
		}
		else if(go == Button_No)
		{
			// The time scale is restored before the reverse tween starts and before the sound
			// plays.
			Time.timeScale = 1;
			CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music, _eSoundLayer.LayerNormal);    
			tweenPosition.PlayReverse();
			tweenPosition.AddOnFinished(MoveOnFinished);
		}
	}
	private void MoveOnFinished()
	{
		Time.timeScale = 1;
		UIMgr.Single().DestroyUI<UIExit>();
	}
}
