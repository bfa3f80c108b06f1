using UnityEngine;

/// <summary>
/// Start and Update are empty, so attaching this component adds no behaviour.
/// </summary>
public class ReadFileMD5Config : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
