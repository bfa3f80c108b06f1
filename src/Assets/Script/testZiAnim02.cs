using UnityEngine;
using SmoothMoves;

public class testZiAnim02 : MonoBehaviour {

	public BoneAnimation boneAnim;
	public string clipName;
	// Use this for initialization
	void Start () {
		Debug.Log ("obj name = " + boneAnim.name);
		if (boneAnim.name == "RenAnim") {
			boneAnim.Play ("renScale");
		} else {
			boneAnim.Play ("WuKong xin1");
		}
	}

}
