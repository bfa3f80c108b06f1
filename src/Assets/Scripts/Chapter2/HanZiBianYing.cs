/*
 * Owns the list of word buttons. Awake wires each button back to this manager with the shared
 * sprites and makes it clickable. CheckPlayMusic compares a clicked word's enum index with
 * targetIndex, and DisableWords and EnableWords set CanClick on every button together.
 */
using UnityEngine;
using System.Collections.Generic;

public  class HanZiBianYing : MonoBehaviour 
{
	public List<Capter_2_ClickMusic> words;
	public Sprite enableSprite;
	public Sprite disableSprite;
	public Sprite selectSprite;
	
	public float times;
	public bool CanUpadte;
	
	void Awake() 
	{
		foreach (var item in words) 
		{
			item.manager = this;
			item.enableSprite = enableSprite;
			item.disableSprite = disableSprite;
			item.CanClick = true;
		}
		
		 CanUpadte = true;
		times = Time.realtimeSinceStartup + WaitTime;
		Debug.Log(Time.realtimeSinceStartup + "  " + WaitTime);
	}
	
	public int targetIndex = 1;
	
	public float WaitTime = 5.0f;
	
	void Update() 
	{
		if(CanUpadte)
		{
		}
	}
	//监听点击文字事件
	public void CheckPlayMusic(Capter_2_ClickMusic word)
	{
		Debug.Log(targetIndex + "  " + word.GetIndex());
		if(targetIndex == word.GetIndex())
		{
			Debug.Log("点击目标成功");
		}
		else 
		{
			Debug.Log("点击目标失败");
			// A wrong word is greyed out and loses its collider; a right one only logs.
			word.SetButtonColor(false);
			word.ChangColliderState(false);
			CanUpadte = true;
			times =  Time.realtimeSinceStartup + WaitTime;
		}
	}
	
	public void ReGame()
	{
		// Random.Range(0,6) with ints gives 0 to 5, so the clamp never changes the value.
		targetIndex = Mathf.Clamp(Random.Range(0,6),0,5);
		foreach (var item in words) 
		{
		}
	}
	
	
	public void DisableWords()
	{
		foreach (var item in words) 
		{
			item.CanClick = false;
		}
	}
	public void EnableWords()
	{
		foreach (var item in words) 
		{
			item.CanClick = true;
		}
	}
}
