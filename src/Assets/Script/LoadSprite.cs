using UnityEngine;

public class LoadSprite : MonoBehaviour {

	public	SpriteRenderer	spriteRender;

	void Start () {

		spriteRender.sprite=Resources.Load<Sprite>("Cloud/cloudface_05");
	}
	

	void Update () {
	
	}
}
