using UnityEngine;
using System.Collections;

public class SingleSpeak5 : MonoBehaviour {
	public GameObject LeftObject;
	public GameObject mask;

	TweenPosition tweenPositionLeft;
	TweenPosition tweenPositionRight;
	GameObject currentTarget;
	UILabel CurLable;
	bool mLeft;
	float fWaittime;
	ChooseMonkeyKing.CaptionCallBack callback = null;
	void Awake(){
		LeftObject.gameObject.SetActive (false);
	}
	
	public	void LeftSay(string dialogItemID,ChooseMonkeyKing.CaptionCallBack _callback){
		callback = _callback;
		DialogueItem item = DialogueItem.@get ().GetData (dialogItemID);
		fWaittime = CClientApp.get().SoundMgr.playBackValue( item.Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic,string.Empty);
		currentTarget = LeftObject;
		currentTarget.gameObject.SetActive (true);

		currentTarget.transform.FindChild ("tween").GetComponent<TweenPosition>().AddOnFinished(MoveFinished);

		CurLable = currentTarget.transform.FindChild ("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
		CurLable.gameObject.SetActive (false);
		CurLable.text = item.Content;
	}
	
	void MoveFinished()
	{
		StartCoroutine ("delayDo");
		CurLable.gameObject.SetActive (true);
	}
	
	IEnumerator delayDo()
	{
		GameObject content = currentTarget.transform.FindChild ("Content").gameObject;
		content.gameObject.SetActive (true);
		yield return new WaitForSeconds (fWaittime);

		UIEventListener.Get (mask).onClick = OnClickMask;
	}

	void OnClickMask(GameObject go)
	{
		if (callback != null) {
			callback();
		}
		Destroy (gameObject);
		UIMgr.Single ().DestroyUI<UISinglePersonSpeak> ();
	}

}
