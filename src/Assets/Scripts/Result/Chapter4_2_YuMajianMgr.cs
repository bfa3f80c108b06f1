/*
 * Runs two scene segments in sequence. Only the first object is active at start; its callBack
 * swaps to the second, and the second's callBack loads the next main-line scene.
 */
using UnityEngine;

public class Chapter4_2_YuMajianMgr : MonoBehaviour {
	public Chapter4_2_YuMaJian yuMaJianAnim;
	public Chapter4_2_ZhongShuiGuo zhongShuiGuo;
	// Use this for initialization
	void Start () {
		yuMaJianAnim.gameObject.SetActive (true);
		zhongShuiGuo.gameObject.SetActive (false);
		yuMaJianAnim.callBack = yuManJianCallBack;
	}

	void yuManJianCallBack(){
		yuMaJianAnim.gameObject.SetActive (false);
		zhongShuiGuo.gameObject.SetActive (true);
		zhongShuiGuo.callBack = zhongShuiGuoCallBack;
	}

	void zhongShuiGuoCallBack(){
		SceneManager.Instance.LoadMainLineNextScene();
	}
}
