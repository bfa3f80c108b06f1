/*
 * Plays the monkey's birth scene. A bone animation starts in Start alongside the opening dialogue.
 * Its MonkeySpeak event shows the next line, freezes the first animation state and starts the
 * second. When that line's narration calls back, the callback clears itself and, if the object is
 * still active, waits one second and loads the next main-line scene.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;

/*
 * 猴子的诞生，章节1的第一个界面
 */
public class MonkeyComeOut : MonoBehaviour {

	//石头爆炸对象
	public Transform tsMonkeyBorn;

	//出现猴子对象
	public Transform tsShowMonkey;

	public BoneAnimation MonkeyBornAnimation;
	
	private ScreenShake screenShake = null;
	
	private float	fMark = 0;
	//action 0:是否播放相机晃动动画;false代表未播放
	private bool bIsFlag;
	
	public GameObject effectObject;
	void Awake()
	{
		
		screenShake = GameObject.Find("Main Camera").GetComponent<ScreenShake>();

		// Registered in Awake so the trigger is in place before Start plays the animation.
		MonkeyBornAnimation.RegisterUserTriggerDelegate(StoneExplodeAnimDel);


	}

	
	// Use this for initialization
	void Start () {
		tsMonkeyBorn.gameObject.SetActive(true);
		tsShowMonkey.gameObject.SetActive(false);
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-10", false);


		MonkeyBornAnimation.Play(0);
		
		MonkeyBornAnimation.mAnimationStates[0].speed = 1f;

	}



	void StoneExplodeAnimDel( UserTriggerEvent evt )
	{
		Debug.Log(evt.tag);
		
		if(evt.tag == "MonkeySpeak")
		{
			UISence ui = UIMgr.Single().CreateOrGetUI<UISence> (ClientGlobalData.UIPrefabPath + "UISence");
			ui.showDialog("c01-11", false);
			ui.MusicAsideCallBack = new HandleCallBackEventMethod (this.HandleMusiceCallBack);

			// Setting speed to 0 holds state 0 on its current frame while state 1 plays.
			MonkeyBornAnimation.mAnimationStates[0].speed = 0f;

			
			MonkeyBornAnimation.Play(1);
			
			MonkeyBornAnimation.mAnimationStates[1].speed = 1f;
		}
	}

	private void HandleMusiceCallBack()  {
		UISence ui = UIMgr.Single().CreateOrGetUI<UISence> (ClientGlobalData.UIPrefabPath + "UISence");

		// Cleared first so the callback runs only once.
		ui.MusicAsideCallBack = null;

		if (this.gameObject.activeSelf) {
			StartCoroutine(waitFroMoment());
		}else{
			return;
		}
	}

	IEnumerator waitFroMoment(){
		yield return new WaitForSeconds(1f);
		SceneManager.Instance.LoadMainLineNextScene(false);
	}


	
}
