using UnityEngine;
using SmoothMoves;

public class testZiAnim : MonoBehaviour {

	public BoneAnimation boneAnim;
	// Use this for initialization
	void Start () {
		Debug.Log ("obj name = " + boneAnim.name);
		if (boneAnim.name == "RenAnim") {
						boneAnim.Play ("renScale");
				} else {
						boneAnim.Play ("ZiFatScale");
				}
	}
}
