using UnityEngine;

/// <summary>
/// This behaviour has empty Start and Update, so attaching it has no effect.
/// </summary>
public class Chapter7_3YouXi : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
