/*
 * Drives the collect-the-word sequence for one clickable word, moved forward by two mouse clicks
 * and by the user triggers of a collection bone animation that Awake creates under the Tu object.
 * The first click starts the animation and its narration. The ShowDone trigger then pauses the
 * animation and adds a fresh click area, and the second click finishes collection with sounds and
 * a reward title. CollectDone removes the animation and plays a four-line dialogue whose end loads
 * the next main-line scene. CanCollection and IsCollectTu keep each click stage from running
 * twice.
 */
using System;
using UnityEngine;
using System.Collections;
using SmoothMoves;
using System.Collections.Generic;

public class WordTu : MonoBehaviour
{
	public HappyPlay happyPlay;
	private BoneAnimation CollectionAnim ;
	public Transform Mask;
	/// <summary>
	/// Set only by the ShowDone trigger and cleared by the click that uses it, so the collect
	/// branch runs once per ShowDone.
	/// </summary>
	private bool CanCollection;
	private bool IsCollectTu = true;
	void Awake()
	{
		GameObject father = GameObject.Find("Tu");
		// The animation is parented under the object named Tu, so that object must exist when
		// Awake runs.
		GameObject animation = Instantiate(Resources.Load<GameObject>("MainLine/Common/Prefabs/CollectionAnimation")) as GameObject;
		animation.transform.parent = father.transform;

		CollectionAnim = animation.GetComponent<BoneAnimation>();
		CollectionAnim.RegisterUserTriggerDelegate(CollectionAnimDel);
	}

	void Start () 
	{

	}
	void Update()
	{

	}
	
	/// <summary>
	/// Started by name through StartCoroutine with one string argument; each tag plays its own
	/// common sound, and the waits delay only the rest of this coroutine, not the caller.
	/// </summary>
	private IEnumerator PlayAudio(string name)
	{
		if(name == "ClickCard")
		{
			CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound16").Music , _eSoundLayer.LayerNormal);
			yield return new WaitForSeconds(0.5f);
		}
		if(name == "EffectSound")
		{
			CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound09").Music , _eSoundLayer.LayerNormal);
			yield return new WaitForSeconds(0.5f);
		}
		if(name == "Shout")	
		{
			string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound19").Music;
			CClientApp.get().SoundMgr.play(musicPath , _eSoundLayer.LayerNormal);
			yield return new WaitForSeconds(0.5f);
		}
		if(name == "MoveCard")
		{
			string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
			// playBackValue returns a length in seconds, so sound17 starts only after sound18 has
			// played through.
			float time = CClientApp.get().SoundMgr.playBackValue(musicPath , _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic,string.Empty);
			yield return new WaitForSeconds(time );
			musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
			float times = CClientApp.get().SoundMgr.playBackValue(musicPath , _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic,string.Empty);
		}
		if(name == "Tu")
		{
			float time = CClientApp.get().PlayCommonMusic("sound02",_eSoundLayer.LayerNormal);
			// If sound02 lasts 2 seconds, state 0 is paused 2.5 seconds after the click, narration
			// c01-14 shows, and the state resumes 13 seconds later.
			yield return new WaitForSeconds(time + 0.5f);
			CollectionAnim.mAnimationStates[0].speed = 0;
			UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath+ "UISence").showDialog("c01-14" , true);
		
			yield return new WaitForSeconds(13.0f);
			CollectionAnim.mAnimationStates[0].speed = 1;
		}
		else if(name == "Dialog")
		{
			UITwoPersonSpeak stf = UIMgr.Single().CreateOrGetUI<UITwoPersonSpeak>(ClientGlobalData.UIPrefabPath+ "Chapter1/UIMonekySpeakToFatMonkey");
			
			List<string> strs = new List<string>() {"c01-15","c01-16" , "c01-17","c01-29" };
			stf.PlayDialogue(strs)  ;
			stf.DialogOverCallBack = new HandleCallBackEventMethod(MonekySpeakToFatMonkeyDel);
		}
	}
	
	private void OnMouseDown()
	{
		// The BoxCollider2D is removed on every click so the same click area cannot trigger again;
		// ShowDone adds a new one for the second click.
		BoxCollider2D collider = GetComponent<BoxCollider2D>();
		if (collider != null)
		{
			Destroy(collider);
		}
		if (CanCollection)
		{
			CollectionAnim.mAnimationStates[1].speed = 1;
			StartCoroutine("PlayAudio", "ClickCard");
			UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
			CanCollection = false;
			UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowPropChangeTitle(CollectionAnim.GetBoneTransform("Bone").position, 10 , true); 
			CClientApp.get().PlayCommonMusic("sound28" , _eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound79", _eSoundLayer.LayerNormal);
		}
		
		// True only before the first click, so this starting branch runs once; it also turns off
		// HappyPlay's colliders.
		if (IsCollectTu)
		{
			Mask.gameObject.SetActive(true);
			CollectionAnim.SwapTexture("Word_Hui_Image_1", "shanZi","Word_Hui_Image_1" , "tu_01_Zi");
			CollectionAnim.Play("Panghouzi xin 2-1");
			StartCoroutine("PlayAudio", "Tu");

			IsCollectTu = false;
			UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
			happyPlay.hideBoxCliders(true);
		}
	}
	private void CollectionAnimDel(UserTriggerEvent evt)
	{
		Debug.Log(evt.tag);
		if (evt.tag == "EffectSound")
		{
			StartCoroutine("PlayAudio", "EffectSound");
		}
		if (evt.tag == "Shout")
		{
			StartCoroutine("PlayAudio", "Shout");
		}
		if (evt.tag == "MoveCard")
		{
			StartCoroutine("PlayAudio", "MoveCard");
		}
		if (evt.tag == "ShowDone")
		{
			// Pauses animation state 1 until the second click sets its speed back to 1.
			CollectionAnim.mAnimationStates[1].speed = 0;
			BoxCollider2D Cabinet_Collider = gameObject.AddComponent<BoxCollider2D>();
			// The new click area is 8 by 12 units, with its centre offset by 3.46 and 2.5 from the
			// object's origin.
			Cabinet_Collider.size = new Vector2(8, 12);
			Cabinet_Collider.center = new Vector2(3.46f, 2.5f);
			CanCollection = true;
			Debug.Log("ShowDone");
			UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(CollectionAnim.GetBoneTransform("CardFinger").position);
			PlayAlphaAnimation("CardFinger", CollectionAnim);

		}
		if (evt.tag == "CollectDone")
		{
			Destroy(CollectionAnim.gameObject);
			StartCoroutine("PlayAudio","Dialog");
		}
	}
	private void PlayAlphaAnimation(string BoneName, BoneAnimation boneAnimation)
	{
		Vector3 position = boneAnimation.GetBoneTransform(BoneName).position;
		UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(position);
	}
	private void MonekySpeakToFatMonkeyDel()
	{
		SceneManager.Instance.LoadMainLineNextScene(false);
	}
}   
