/*
 * Switches between the jump stage and the jump-in stage by toggling two objects; SelectCard
 * ignores its id.
 */
using UnityEngine;

public class Chapter1LevelPreview : MonoBehaviour {
	
	public Transform JumpSLD ;
	public Transform JumpInSLD;

	
	public void ShowJumpInSLD()
	{	
        JumpSLD.gameObject.SetActive(false);
        
        JumpInSLD.gameObject.SetActive(true);
	}

	public void SelectCard(string id)
	{
	
		JumpSLD.gameObject.SetActive(true);
		JumpInSLD.gameObject.SetActive(false);
	}
}
