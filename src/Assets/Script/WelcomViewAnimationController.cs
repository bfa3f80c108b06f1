using UnityEngine;
using System.Collections;
using SmoothMoves;
using System;

public class WelcomViewAnimationController : MonoBehaviour {
	private UIVersionNumber uiVersionNumber;
	public BoneAnimation boneAnimation;
	private BoxCollider collider;
	public static WelcomViewAnimationController Instance;

	private ClickRole clickRole;
	private void Awake(){
		Instance = this;
		collider = GetComponent<BoxCollider> ();
	}
	// Use this for initialization
	void Start () {
		boneAnimation.enabled = true;
		boneAnimation.RegisterUserTriggerDelegate(handleAnimDel);
		boneAnimation.Play (0);
		
		boneAnimation.mAnimationStates[0].speed = 1;
		collider.enabled = false;
		uiVersionNumber = UIMgr.Single ().CreateOrGetUI<UIVersionNumber> (
			ClientGlobalData.UIPrefabPath + "UIVersionNumber");
	}

	public void handleAnimDel(UserTriggerEvent evt)
	{
		if (evt.tag == "MoveEnd") {
						boneAnimation.mAnimationStates [0].speed = 0;
						boneAnimation.Play (1);
						boneAnimation.mAnimationStates [1].speed = 1;
				} else if (evt.tag == "EnableBoxCollider") {
						collider.enabled = true;
				} else if(evt.tag == "CanClick") {

					if(evt.boneTransform.gameObject.GetComponent<ClickRole>() == null){
						clickRole =  evt.boneTransform.gameObject.AddComponent<ClickRole>();
						clickRole.callBack = CallBack;
						BoxCollider colider = evt.boneAnimation.transform.GetComponent<BoxCollider>();
						uiVersionNumber.Buttons.Add(evt.boneTransform.gameObject);
						KeyboardMgr.Instance.ShowFirstButton();
					}
				}
	}

	private void CallBack(System.Object param)
	{
		OnMouseDown ();
	}
	private	void OnMouseDown()
	{
		clickRole.PlayAnimat ("RoleShake");
		ShowBoxCollider (false);
		StopCoroutine ("delayDo");
		StartCoroutine ("delayDo");
	}
	
	IEnumerator delayDo()
	{
		yield return new WaitForSeconds (1.0f);
		ModuleVisibleStateData.Instance.IsPlayFestival = true;
        UIMgr.Single().postMsg(16, null);
	}

	public void ShowBoxCollider(bool state)
	{
		collider.enabled = state;
	}
}
