/*
 * Drives the monkey's reactions in the listen-and-pick level and turns its animation events into
 * game steps. Chapter1JumpSLD calls GoHappy or GoUnHappy after a tap. The animation then fires
 * events that scroll the stones, ask for the next word, or hand over to the next stage through
 * Chapter1LevelPreview.
 */
using UnityEngine;
using SmoothMoves;

public class Chapter1LevelChar : MonoBehaviour {

	public BoneAnimation	MonkeyAnimation;
	public Vector2 vJump;

	private Chapter1JumpSLD jumpSLD;
	private Chapter1LevelElem chapter1LevelElem;
	private Chapter1LevelPreview chapter1LevelPreview;
	
	void Awake ()
	{
		jumpSLD = GameObject.Find("JumpSLD").GetComponent<Chapter1JumpSLD>();
		chapter1LevelElem = GameObject.Find("Stones").GetComponent<Chapter1LevelElem>();
		chapter1LevelPreview = GameObject.Find("Chapter1Level").GetComponent<Chapter1LevelPreview>();
		MonkeyAnimation.Play("Idle");
		MonkeyAnimation.RegisterUserTriggerDelegate(MonkeyAnimationDel);
		
	}

	// Use this for initialization
	void Start () {
		
	}
	
	//开心
	public void GoHappy()
	{
        // With int arguments Range(0, 40) gives 0 to 39, so num is 0 to 3; for 27, num is 2,
        // giving praise2 and sound83.
        int num =(int)UnityEngine.Random.Range(0, 40)/10;
        string soundName = "praise" + num.ToString();
        
        MonkeyAnimation.SwapTexture("Fx_04", "praise1", "Fx_04", soundName);
        MonkeyAnimation.Play("Happy");
        string name = "sound" + (81 + num).ToString();
        CClientApp.get().PlayCommonMusic(name, _eSoundLayer.LayerNormal);
		
	}	
	
	//不开心
	public void GoUnHappy()
	{
		MonkeyAnimation.Play("UnHappy");
	}


	void MonkeyAnimationDel(UserTriggerEvent evt)
	{
		if(evt.tag == "HappyDone")
		{
			// The last word has been played, so the monkey does the final Jump instead of JumpWK.
			if(jumpSLD.IsEqualLastStone())
			{//跳出山中
				MonkeyAnimation.Play("Jump");
                
			}
			else
			{//没跳完还是跳
				MonkeyAnimation.Play("JumpWK");
                CClientApp.get().PlayCommonMusic("sound75", _eSoundLayer.LayerNormal);
			}
            

			string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound09").Music;
			CClientApp.get().SoundMgr.play(sSound , _eSoundLayer.LayerNormal);
		}
		else if(evt.tag == "UnHappyDone")
		{
			MonkeyAnimation.Play("Idle");

			// The failure sound plays only while the counter has not passed the stone count.
			if(! jumpSLD.IsLastStone())
			{
				string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
				CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
			}
		}
		else if(evt.tag == "StartJump")
		{
			// Stones and background scroll from StartJump until EndMove.
			chapter1LevelElem.setFlag(true);
            string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound10").Music;
            CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
		}
		else if(evt.tag == "EndMove")
		{
			chapter1LevelElem.setFlag(false);
		}
		else if(evt.tag == "EndJump")
		{
			MonkeyAnimation.Play("Idle");

			if(! jumpSLD.IsLastStone())
			{
				string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
				CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
			
				// The next word is drawn only after the jump lands, so each new word follows a
				// landing.
				jumpSLD.RandAudio();
				jumpSLD.PlayToYunAnimation();
			}
		}
		else if(evt.tag == "GameOver")
		{
			chapter1LevelPreview.ShowJumpInSLD();
		}
	}
}
