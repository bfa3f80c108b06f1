using UnityEngine;


//绘本面板
public class UIStorys : MonoBehaviour {
	
	public GameObject BackBtn;				//关闭绘本
	
	public GameObject RepeatBtn;
	public GameObject PreBtn;
	public GameObject NextBtn;
	public GameObject StartBtn;
	public GameObject ContinueBtn;

	public UILabel Content;					//描述字幕
	public UILabel Progress;				//进度
	public UILabel Tips;					//快速点击Coutinue！

	void Start () {
	
		UiHelper.onClick (onClick,new GameObject[]{BackBtn, RepeatBtn, PreBtn, NextBtn, StartBtn, ContinueBtn});
	}
	
	void Update () {
		
	}

	void onClick(GameObject go)
	{
		if (go == BackBtn) {
			BooksManager.Instance.Close ();
		} else if (go == RepeatBtn) {
			BooksManager.Instance.Repeat();
		} else if (go == PreBtn) {
			BooksManager.Instance.PrePage();
		} else if (go == NextBtn) {
			BooksManager.Instance.NextPage();
		}
		else if (go == StartBtn) {
			BooksManager.Instance.StartOver();
		}
		else if (go == ContinueBtn) {
			BooksManager.Instance.Continue();
		}
	}
	
	public void setProgress(bool is_show,int cur_index,int total)
	{
		if (is_show) {
			if(cur_index != 0){
				Progress.text = cur_index + " / " + total;
			}else{
				Progress.text = string.Empty;
			}
		}
		else{
			Progress.text = string.Empty;
		}
	}
	
	public void setContent(string content)
	{
		Content.text = content;
	}

	public void SetPreBtn(bool visible){
		PreBtn.SetActive (visible);
	}

	public void SetNextBtn(bool visible){
		NextBtn.SetActive (visible);
	}

	public void SetStartBtn(bool visible)
	{
		StartBtn.SetActive (visible);
	}

	public void SetContinueBtn(bool visible)
	{
		ContinueBtn.SetActive (visible);
	}
	
	public void SetRepeateBtn(bool visible)
	{
		RepeatBtn.SetActive (visible);
	}

	public void SetTips(bool visible)
	{
		if (Tips != null) {
			Tips.gameObject.SetActive(visible);
		}
	}

}
