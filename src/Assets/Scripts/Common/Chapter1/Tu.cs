/*
 * Hides any finger already showing in Awake, hides TuZi and starts narration c01-13, then points
 * the finger at FingerTips on the first frame. When the narration callback fires, TuZi appears and
 * both the finger and the clickable effect move onto its position.
 */
using UnityEngine;
using System.Collections;

public class Tu : MonoBehaviour
{
	public Transform TuZi;
	public Transform FingerTips;

	private bool isFlag = true;

	void Awake()
	{
		UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
		uiSence.HideFinger();
	}

	void Start () 
	{
		TuZi.gameObject.SetActive(false);
		StartCoroutine("PlayAudio");
	}
	// Update is called once per frame
	void Update () 
	{
		// isFlag lets this run only on the first Update, which comes after Start has begun the
		// narration.
		if(isFlag)
		{
			UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
			uiSence.ShowFinger(FingerTips.position);
			isFlag = false;
		}
	}
	private IEnumerator PlayAudio()
	{
		UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
		uiSence.showDialog("c01-13" , false);
		uiSence.MusicAsideCallBack = new HandleCallBackEventMethod (musicCallBack);
		yield return null;
	}

	private void musicCallBack()
	{
		TuZi.gameObject.SetActive(true);
		Vector3 position = TuZi.gameObject.transform.position;
		UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence");
		uiSence.ShowFinger(position);
		uiSence.ShowCanClickEffect(position);
	}
}
