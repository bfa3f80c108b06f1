/*
 * Runs the first beat of a scene. On the first frame it shows a pointing finger at FingerTips and
 * plays a common sound. After three seconds it starts narration c01-12, and when that narration
 * ends it hides itself and activates wordTu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HappyPlay : MonoBehaviour {
	
	public Transform wordTu;
	public Transform FingerTips;
	public List<BoxCollider> BoxCliders;

	private bool isFlag = true;

	void Awake()
	{
	}

	/// <summary>
	/// Passing true disables every listed collider and false enables them; WordTu calls this with
	/// true once the word is clicked.
	/// </summary>
	public void hideBoxCliders(bool state)
	{
		for (int i =0; i < BoxCliders.Count; i++)
		{
			BoxCliders[i].enabled = !state;
		}
	}

	void Start () 
	{
		StartCoroutine("PlayAudio");
		CClientApp.get().PlayCommonMusic("sound77",_eSoundLayer.LayerNormal);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isFlag)
		{
			UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
			uiSence.ShowFinger(FingerTips.position);
			isFlag = false;
		}
	}
	
	private IEnumerator PlayAudio()
	{
		yield return new WaitForSeconds(3.0f);
		UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
		uiSence.showDialog("c01-12" , false);
		uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(MusicCallBack);
		
	}

	private void MusicCallBack()
	{
		gameObject.SetActive(false);
		wordTu.gameObject.SetActive(true);
	}
}
