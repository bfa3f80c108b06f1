/*
 * Lays out the stepping stones in a diagonal row starting under the monkey, then scrolls the stone
 * group and background while the monkey jumps. Awake builds iStoneNum sprite objects. setFlag,
 * called from animation events, switches the per-FixedUpdate scrolling on and off.
 */
using UnityEngine;
/************************************************************
 	控制整个场景
 	顺序
 		1.产生石头
 		2.BG,Stone移动
 ************************************************************/
public class Chapter1LevelElem : MonoBehaviour {
	
	public int iStoneNum;
	
	public Vector2 vStoneOffset = new Vector2(3.5f,1f);//取1280x960
	
	public Vector2 vStoneMoveOffset = new Vector2(0.131f,0.04f);
	public Vector2 vBGOffset = new Vector2(0.005f , 0);
	
	Vector3 vOffsetPerFrame;
	Transform stone;
	Transform BG;
	bool isFlag = false;

	void Awake()
	{
		
		stone = GetComponent<Transform>();
		
		BG = GameObject.Find("BackGround").GetComponent<Transform>();
		
		Vector3 monStartPos = GameObject.Find("Monkey").transform.position;
		
		monStartPos += new Vector3(0f , -1.2f , 0f);
		

		GameObject obStoneGroup = GameObject.Find("Stones");
		for(int i = 0 ; i < iStoneNum ; i++)
		{

			GameObject stonePrefab = new GameObject("Stone" + (i + 1));
			
			stonePrefab.transform.localScale = new Vector3(0.5f,0.5f,1f);

			stonePrefab.transform.parent = obStoneGroup.transform;
			SpriteRenderer spriteRenderer = stonePrefab.AddComponent<SpriteRenderer>();
			
			// Random.Range(2,5) yields 2 to 4, which the clamp leaves unchanged, so stone textures
			// 2 to 4 are used.
			int stone_index = Mathf.Clamp(Random.Range(2,5),1,4);
			Object ob = Resources.Load<Texture2D>("MainLine/Common/Sprites/Stone/5跳石头" + stone_index);
			Texture2D texture = ob as Texture2D;

			spriteRenderer.sprite = Sprite.Create(texture,new Rect(0,0,texture.width,texture.height), new Vector2(0.5f , 0.5f));

			spriteRenderer.sortingLayerID = 3;
			
			// Stone i sits i offsets along the diagonal from a point 1.2 units below the monkey;
			// with the default (3.5, 1), the third stone (i = 2) is 7 right and 2 up from that
			// point.
			stonePrefab.transform.position = monStartPos + new Vector3(vStoneOffset.x * i , vStoneOffset.y * i , 0f);
			
		}
	}
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void FixedUpdate(){

		if(isFlag){
			// Moves a fixed amount per physics step, so the scroll distance depends on how many
			// steps the flag stays on.
			stone.position -= new Vector3(vStoneMoveOffset.x , vStoneMoveOffset.y , 0);
			BG.position -= new Vector3(vBGOffset.x , vBGOffset.y , 0);
		
		}
	}
	
	public void setFlag(bool b)
	{
		isFlag = b;
	}
	
	public int GetStoneNum(){
		
		return iStoneNum;
	}
}
