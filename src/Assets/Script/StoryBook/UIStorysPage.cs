using UnityEngine;

public class UIStorysPage : MonoBehaviour {

	private AudioSource audioSource;
	
	// Use this for initialization
	void Awake () {
		audioSource = GetComponent<AudioSource> ();
	}
	
	void Start () {
	}

	void Update () {
	
	}

	//点击按钮进行重复朗诵
	public void Repeat()
	{
		if (audioSource != null) {
			audioSource.Play();
		}
	}

}
