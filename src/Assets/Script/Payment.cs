using UnityEngine;
using System.Collections;

public class Payment : MonoBehaviour {

	string str = "http://game.example/api003/checkLogin.php";

	// Use this for initialization
	void Start (){
		StartCoroutine(doaction());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(0,0,100,100),"dsadsa")){
			StartCoroutine(doaction());
		}
	}
	
	IEnumerator doaction(){
		
	WWW ww = new WWW("http://game.example/api003/checkLogin.php?productCode=p001&token=TOKEN_PLACEHOLDER&channel=CHANNEL_PLACEHOLDER&userId=100010110");
		yield return ww;
		Debug.Log("result: " + ww.text);
		
	}
}
