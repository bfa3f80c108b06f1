/*
 * Makes a sprite into a clickable word that counts its clicks and plays sound for each one. A
 * click while CanClick is true tells the manager to disable words, shakes the parent with an
 * animation and plays a click sound. It then plays the word's voice clip and re-enables words on
 * the manager once the clip's delay has passed. Clickability comes from adding or destroying a
 * BoxCollider2D. Rebirth resets the click count and restores clicking.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Capter_2_ClickMusic : MonoBehaviour 
{
	private SpriteRenderer sprite;
	public MusicWordEnum curIndex;
	/// <summary>
	/// While fewer than two clicks are counted, the setter adds or removes the collider to match
	/// the value. From two clicks on, it removes the collider and shows disableSprite, whatever
	/// value is set.
	/// </summary>
	public bool CanClick 
	{
		get 
		{
			return mCanClick;
		}
		set
		{
			mCanClick = value;
			if(ClickAmount < 2)
			{
				ChangColliderState(mCanClick);
			}
			else if(ClickAmount >= 2)
			{
				ChangColliderState(false);SetButtonColor(false);}
		}
	}
	
	private bool mCanClick = true;
	
	private Animation anim;
	
	public HanZiBianYing manager;
	
	void Awake() 
	{
		sprite = GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}
	
	public int GetIndex()
	{
		return (int)curIndex;
	}
	/// <summary>
	/// Counts clicks since the last Rebirth, and CanClick's setter reads it.
	/// </summary>
	private int ClickAmount; 
	
	public void Rebirth()
	{
		ClickAmount = 0;
		CanClick = true;
	}
	
	public void ChangColliderState(bool state)
	{
		// OnMouseDown only fires while a collider is present, so adding or destroying it switches
		// clicking on or off.
		if(state)gameObject.AddComponent(typeof(BoxCollider2D));
		else 
		{
			BoxCollider2D col = gameObject.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
			Destroy(col);
		}
	}
	
	public Sprite enableSprite;
	public Sprite disableSprite;
	
	public void SetButtonColor(bool isShow)
	{
		sprite.sprite = isShow ? enableSprite : disableSprite ;
	}
	
	void OnMouseDown() 
	{
		if(CanClick)
		{
			ClickAmount ++;
			// The first click brings the count to 1 and skips the check; the second brings it to 2
			// and calls CheckPlayMusic before the words are disabled.
			if(ClickAmount >= 2)
			{
				manager.CheckPlayMusic(this);
			}
			manager.SendMessage("DisableWords");
			playAnimation();
			PlayWordMusic(curIndex);
		}
	}
	
	private void playAnimation()
	{
		anim = transform.parent.gameObject.GetComponent<Animation>();
		// The Animation is created on the parent only once, using the RoleShake clip loaded from
		// Resources, and later clicks reuse it.
		if (anim == null) 
		{
			string aniName = "RoleShake";
			
			AnimationClip aniClip ;
			string clipPath = "Main/Animation/"+aniName;
			
			aniClip = Resources.Load(clipPath) as AnimationClip;
			
			anim = transform.parent.gameObject.AddComponent<Animation>();
			
			anim.AddClip(aniClip, aniName);
			
			anim.clip = aniClip;
		}
		anim.Play();
		CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music,_eSoundLayer.LayerNormal);
	}
	
	private void PlayWordMusic(MusicWordEnum id)
	{
		string musicPath = string.Empty;
		// Each word value selects its own dialogue entry, and a value with no case leaves
		// musicPath empty.
		switch(id)
		{
			case MusicWordEnum.Shan:
				musicPath = DialogueItem.get().GetData("c02-34").Music;
				break;
			case MusicWordEnum.Shi:
				musicPath = DialogueItem.get().GetData("c02-35").Music;
				break;
			case MusicWordEnum.Ri:
				musicPath = DialogueItem.get().GetData("c02-36").Music;
				break;
			case MusicWordEnum.Yue:
				musicPath = DialogueItem.get().GetData("c02-37").Music;
				break;
			case MusicWordEnum.Tu:
				musicPath = DialogueItem.get().GetData("c02-38").Music;
				break;
			case MusicWordEnum.shui:
				musicPath = DialogueItem.get().GetData("c02-39").Music;
				break;
		}
		
		float delayTime = CClientApp.get().SoundMgr.playBackValue(musicPath,_eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);
		// Waits for the delay the sound manager returned, then calls EnableWords, which ends the
		// DisableWords lock set in OnMouseDown.
		StartCoroutine(delayDo(delayTime));
	}
	
	private IEnumerator delayDo(float times)
	{
		yield return new WaitForSeconds(times);
		manager.EnableWords();
	}
}
