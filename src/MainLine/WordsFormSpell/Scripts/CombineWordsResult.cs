/*
 * Plays the success or failure feedback, with a sound, for each answer when CombineWords
 * broadcasts PlaySucces or PlayFail. When the success clip ends it returns to "Choose" and
 * restarts the UI animation only while words remain; after a failure it always returns to
 * "Choose".
 */
using UnityEngine;
using SmoothMoves;

public class CombineWordsResult : MonoBehaviour 
{
	private BoneAnimation AnimResult;
	private CombineWords combineWords;
	
	UICombineWords uiCombineWords;
	
	void Awake()
	{
		combineWords = GameObject.Find("CombineWords").GetComponent<CombineWords>();
		AnimResult = GetComponent<BoneAnimation>();
		AnimResult.RegisterUserTriggerDelegate(AnimResultDel);
	}

	void Start()
	{
		uiCombineWords = UIMgr.Single().CreateOrGetUI<UICombineWords>(ClientGlobalData.UIPrefabPath + "UICombineWords");
	}
	
	void Update()
	{
	}
	
	#region 结果操作
	public void PlaySucces()
	{
        CClientApp.get().PlayCommonMusic("sound84", _eSoundLayer.LayerNormal);
        AnimResult.Play("Success");
	}
	
	public void PlayFail()
	{
        CClientApp.get().PlayCommonMusic("sound98", _eSoundLayer.LayerNormal);
        
		AnimResult.Play("Fail");
	}

    public void PlayChoose()
    {
        AnimResult.Play("Choose");
    }
	#endregion

	#region 动画方法
	private void AnimResultDel(UserTriggerEvent evt)
	{
		if(evt.tag == "SuccessEnd")
		{
			if(combineWords.curIndex < combineWords.listWord.Count)
			{
				AnimResult.Stop("Success");
				AnimResult.Play("Choose");
				uiCombineWords.StartAnim();
					
			}
		}
		else if(evt.tag == "FailEnd")
		{
			AnimResult.Stop("Fail");
			AnimResult.Play("Choose");
		}
	}
	#endregion
	#region 销毁按钮 + OnDestroy()
	void OnDestroy()
	{
        // The shared UICombineWords object is removed together with this component.
        Destroy(uiCombineWords.gameObject);
	}
	#endregion

}
