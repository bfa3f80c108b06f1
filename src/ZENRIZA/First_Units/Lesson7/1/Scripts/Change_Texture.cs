/*
 * Shows the bone animation, swaps one texture of the "Chapter_7_Game" atlas for another, then
 * plays clip index 1.
 */
using UnityEngine;
using SmoothMoves;
public class Change_Texture : MonoBehaviour {
	public BoneAnimation Cur_Ani;
	private AnimationStateSM animState;
	// Use this for initialization
	void Start () {
		Cur_Ani.gameObject.SetActive(true);
		Debug.Log(Cur_Ani.name);
		Cur_Ani.SwapTexture("Chapter_7_Game","0003","Chapter_7_Game","000211");
		Cur_Ani.Play(1);
	}
}
