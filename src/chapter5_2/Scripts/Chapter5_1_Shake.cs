/*
 * On Awake, finds four named children under YaoChiTouTao/Root, keeps them in the go list and adds
 * a ClickRole component to each. FindChild returns null for a missing name, so a renamed child
 * makes the following .gameObject access throw during Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter5_1_Shake : MonoBehaviour {
	public GameObject YaoChiTouTao;
	List<GameObject> go = new List<GameObject>();
	// Use this for initialization
	private void Awake(){
		GameObject obj1 =this.transform.FindChild("YaoChiTouTao").FindChild("Root").gameObject;
		GameObject guanyin = obj1.transform.FindChild("MenShen_Right").gameObject;
		GameObject yufandajiangjun = obj1.transform.FindChild("MenShen_left").gameObject;
		GameObject wukong = obj1.transform.FindChild("WuKong").gameObject;
		GameObject yudi = obj1.transform.FindChild("YuDi").gameObject;
		go.Add(guanyin);
		go.Add(yufandajiangjun);
		go.Add(wukong);
		go.Add(yudi);
		if (go !=null)
		{
			guanyin.AddComponent<ClickRole>();
			yufandajiangjun.AddComponent<ClickRole>();
			wukong.AddComponent<ClickRole>();
			yudi.AddComponent<ClickRole>();
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
