/*
 * Plays a jump-in bone animation; when it fires the user trigger tagged JumpInSLDDone, the
 * animation stops and the next main-line scene loads.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter1JumpInSLD : MonoBehaviour
{
	public BoneAnimation JumpInAnimation;

	void Awake()
	{
		JumpInAnimation.RegisterUserTriggerDelegate(JumpInSLDDone);
	}
	// Use this for initialization
	void Start () 
	{

	}
	void Update()
	{
	}
	private void JumpInSLDDone(UserTriggerEvent evt)
	{
		if (evt.tag == "JumpInSLDDone")
		{
			JumpInAnimation.Stop();
			SceneManager.Instance.LoadMainLineNextScene(false);
		}
	}
}
