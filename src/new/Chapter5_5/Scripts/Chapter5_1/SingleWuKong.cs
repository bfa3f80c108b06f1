/*
 * Shows one speech bubble for the left speaker and closes it on a click. LeftSay stores the
 * callback, reads the dialogue item's text and the wait time returned for its music, and shows
 * LeftObject. When its tween finishes, MoveFinished reveals the text and starts delayDo, which
 * waits that long before a mask click is accepted. The click runs the callback and destroys this
 * object and the UISinglePersonSpeak UI.
 */
using UnityEngine;
using System.Collections;

public class SingleWuKong : MonoBehaviour {
	public GameObject LeftObject;
	public GameObject mask;
	
	
	private TweenPosition tweenPositionLeft;
	private TweenPosition tweenPositionRight;

	private GameObject currentTarget;
	private UILabel CurLable;
	
	private bool mLeft;
	private float fWaittime;

	ChooseMonkeyKing.CaptionCallBack callback;
	
	private void Awake()
	{
		// LeftObject stays hidden until LeftSay, so nothing shows before a line is given.
		LeftObject.gameObject.SetActive(false);
	}
	
	
	//孙悟空讲话
	public void LeftSay(string dialogItemID,ChooseMonkeyKing.CaptionCallBack _callback)
	{
		callback = _callback;
		DialogueItem _item = DialogueItem.get().GetData(dialogItemID);
		fWaittime = CClientApp.get().SoundMgr.playBackValue(_item.Music);
		
		currentTarget = LeftObject;
		LeftObject.gameObject.SetActive(true);
		
		LeftObject.transform.FindChild("tween").GetComponent<TweenPosition>().AddOnFinished(this.MoveFinished);
		
		CurLable = LeftObject.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>() as UILabel;
		CurLable.gameObject.SetActive(false);
		CurLable.text = _item.Content;
	}

	private void MoveFinished()
	{
		StartCoroutine("delayDo");
		CurLable.gameObject.SetActive(true);
	}

	private IEnumerator delayDo()
	{
		GameObject content = currentTarget.transform.FindChild("Content").gameObject;
		content.gameObject.SetActive(true);//说话内容
		yield return new WaitForSeconds(fWaittime);
		
		UiHelper.onClick(OnClickMask, mask);

	}
	
	private void OnClickMask(GameObject go)
	{
		if (callback!=null)
		{
			callback();
		}
		Destroy(this.gameObject);
		UIMgr.Single().DestroyUI<UISinglePersonSpeak>();
	}
	
}
