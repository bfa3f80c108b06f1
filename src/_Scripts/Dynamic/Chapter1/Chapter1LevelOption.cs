/*
 * Handles taps on the level's option sprites and its replay button. A tap on the object named
 * Audio replays the current word through Chapter1JumpSLD, blocks itself for the returned length
 * and shakes itself. A tap on any other object sends its word index to CompareRand and shakes its
 * parent. Every tap plays the click sound.
 */
using UnityEngine;
using System.Collections;

public class Chapter1LevelOption : MonoBehaviour {
	
	public MusicWordEnum iCurIndex;
	
	private Chapter1JumpSLD jumpSLD;
	Animation anim;
	// Use this for initialization
	void Awake () {
		jumpSLD = GameObject.Find("JumpSLD").GetComponent<Chapter1JumpSLD>();
		
		// A music-type option left without a sprite gets the default sound-button sprite.
		if(iCurIndex == MusicWordEnum.music && GetComponent<SpriteRenderer>().sprite == null)
		{
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("MusicButton/btn_sound_nor");
		}

	}

	
	void OnMouseDown()
	{
		if(name == "Audio")
		{
			float soundTimLength = jumpSLD.Repeat();
			
			StartCoroutine(DelayShowBoxCollider(soundTimLength));
			
			
			anim = transform.gameObject.GetComponent<Animation>();
			// The RoleShake clip is loaded and attached once; later taps reuse the same Animation
			// component.
			if(anim == null)
			{
				AnimationClip aniClip;
				string _name = "RoleShake";
				
				string animationPath = "Main/Animation/" + _name;
				aniClip = Resources.Load(animationPath) as AnimationClip;
				anim = transform.gameObject.AddComponent<Animation>();
				
				anim.AddClip(aniClip , _name);
				
				anim.clip = aniClip;
				
			}
			
			anim.Play();
		}else{
			jumpSLD.CompareRand((int)iCurIndex);
		}
		
		string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound06").Music;
		CClientApp.get().SoundMgr.play(sSound  , _eSoundLayer.LayerNormal);
		
		
		if(name != "Audio")
		{
			playAnimation();
		}
		
		
	}
	
	IEnumerator DelayShowBoxCollider(float time)
	{
		// Expects a BoxCollider2D on this object and keeps it off for the given seconds, so the
		// replay button cannot be tapped again during playback.
		GetComponent<BoxCollider2D>().enabled = false;
		yield return new WaitForSeconds(time);
		GetComponent<BoxCollider2D>().enabled = true;
	}

	void playAnimation()
	{
		anim = transform.parent.gameObject.GetComponent<Animation>();
		if(anim == null)
		{
			AnimationClip aniClip;
			string _name = "RoleShake";
			
			string animationPath = "Main/Animation/" + _name;
			aniClip = Resources.Load(animationPath) as AnimationClip;
			anim = transform.parent.gameObject.AddComponent<Animation>();
			
			anim.AddClip(aniClip , _name);
			
			anim.clip = aniClip;
			
		}
		
		anim.Play();
		
		string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound15").Music;
		CClientApp.get().SoundMgr.play(sSound  , _eSoundLayer.LayerNormal);
	}
}
