/*
 * Holds a monkey animation, a jump vector and two private references; its methods are empty.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter4LevelChar : MonoBehaviour {

	
	public BoneAnimation	MonkeyAnimation;
	public Vector2 vJump;

	private Chapter4JumpSLD jumpSLD;
	private Chapter4LevelElem chapter1LevelElem;
	
	void Awake ()
	{
	
	}

	// Use this for initialization
	void Start () {
		
	}
	
	void Update(){
	}


}
