using UnityEngine;
using System.Collections;

public class TestAssetBundle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("Test1");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private IEnumerator Test1()
	{
		string path = ClientGlobalData.ConfigPath + "AssetBundleConfig.xml";
		WWW parse_www = new WWW(path);
		yield return parse_www;
		
		if (!string.IsNullOrEmpty(parse_www.error))
		{
			Debug.LogError("LoadOrDownloadConfig WWW download error:" + parse_www.error);
			parse_www.Dispose();
			parse_www = null;
			yield break;
		}
		
		if (parse_www.text != string.Empty)
		{
			Debug.Log("parse_www.text:" + parse_www.text);

		}
	}
}
