/*
 * Stages a SelectHanZiMgr round with three bone animations: Cur_Event shows while the player
 * answers. Each result hides it and shows Cur_Anim_Win or Cur_Anim_False with a swapped texture,
 * plus EffectAnim clip 0 or 1. Both result animations report to handleAnimDel, whose end tags
 * restore the waiting layout. A win then restarts the round, and a failure shows the colliders
 * again.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter7_Game : MonoBehaviour {
	public BoneAnimation Cur_Anim_False;
	public BoneAnimation Cur_Event;
	public BoneAnimation Cur_Anim_Win;
	public BoneAnimation EffectAnim;
	public SelectHanZiMgr hanzimanger;
	void Awake(){
		// Registered in Awake, before Start sets which animations are visible and plays Cur_Event.
		Cur_Anim_Win.RegisterUserTriggerDelegate(handleAnimDel);
		Cur_Anim_False.RegisterUserTriggerDelegate(handleAnimDel);
		hanzimanger.InitData(GameCallBack);
	}
	// Use this for initialization
	void Start () {
		Cur_Event.gameObject.SetActive(true);
		Cur_Anim_False.gameObject.SetActive(false);
		Cur_Anim_Win.gameObject.SetActive(false);
		EffectAnim.gameObject.SetActive(false);
		Cur_Event.Play(0);
	}
	//师生对话
	void handleAnimDel(UserTriggerEvent evt) {
		if(evt.tag == "WinAnimEnd"){
			Cur_Event.gameObject.SetActive(true);
			Cur_Anim_False.gameObject.SetActive(false);
			Cur_Anim_Win.gameObject.SetActive(false);
			EffectAnim.gameObject.SetActive(false);
			Cur_Event.Play(0);
			hanzimanger.ReplayGame();
		}else if(evt.tag == "FailAnimEnd"){
			Cur_Event.gameObject.SetActive(true);
			Cur_Anim_False.gameObject.SetActive(false);
			Cur_Anim_Win.gameObject.SetActive(false);
			EffectAnim.gameObject.SetActive(false);
			Cur_Event.Play(0);
			hanzimanger.showBoxCollider(true);
		}	
	}
	//游戏回调
	float GameCallBack(GameResultType type){
		// Success and Failed return 5, while GameOver and unmatched types return 0; GameOver moves
		// to the next main-line scene without changing the animations.
		if(type == GameResultType.Success){
			//回答正确
			Cur_Event.gameObject.SetActive(false);
			Cur_Anim_False.gameObject.SetActive(false);
			Cur_Anim_Win.gameObject.SetActive(true);
			Cur_Anim_Win.SwapTexture("7Chapter__Game","0003","7Chapter__Game","cp07_hua");
			Cur_Anim_Win.Play(0);
			EffectAnim.gameObject.SetActive(true);
			EffectAnim.Play(0);
			return 5;
		}else if(type == GameResultType.Failed){
			//回答错误
			Cur_Event.gameObject.SetActive(false);
			Cur_Anim_False.gameObject.SetActive(true);
			Cur_Anim_Win.gameObject.SetActive(false);
			Cur_Anim_False.SwapTexture("7Chapter__Game","0003","7Chapter__Game","cp07_xuehuaXx");
			Cur_Anim_False.Play(0);
			EffectAnim.gameObject.SetActive(true);
			EffectAnim.Play(1);
			return 5;
		}else if(type == GameResultType.GameOver){
			SceneManager.Instance.LoadMainLineNextScene(false);
			return 0;
		}
		return 0;
	}
}
