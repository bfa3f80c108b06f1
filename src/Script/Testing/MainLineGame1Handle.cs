using UnityEngine;

public class MainLineGame1Handle : MonoBehaviour {
    public int chapterIndex = 0;
	// Use this for initialization
	void Start () {
        // A chapterIndex of 0 counts as unset.
        if (chapterIndex != 0)
        {
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
