/*
 * Runs the listen-and-pick part of the chapter 1 stone jump: it plays a spoken word, counts
 * progress against the stone count and judges the option the player taps. Start sets up the word
 * source and a reminder coroutine. Chapter1LevelOption calls Repeat and CompareRand on taps.
 * Chapter1LevelChar, on animation events, calls RandAudio for the next word and uses the two stone
 * checks to choose between jumping on and leaving. The progress label this script creates lives
 * under the UI camera, so the script hides and destroys it itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Chapter1JumpSLD : MonoBehaviour
{
	
	public Animator animator;
	
	private Chapter1LevelPreview chapter1LevelPreview;
	private Chapter1LevelElem chapter1LevelElem;
	private Chapter1LevelChar chapter1LevelChar;
	

	private UILabel GUITextProgress;

	private GameObject ObAudio;

	/// <summary>
	/// Words played so far, shown as played/total, so the label reads 0/N before the first word.
	/// </summary>
	private int iProgressIndex = 0;	


	private int rand;

	private CreateNoSameRandom createNoSameRandom;

    private bool isFirst = true;
	// Use this for initialization
	void Awake()
	{
        
		chapter1LevelPreview = GameObject.Find("Chapter1Level").GetComponent<Chapter1LevelPreview>();
		chapter1LevelElem = GameObject.Find("Stones").GetComponent<Chapter1LevelElem>();
		chapter1LevelChar = GameObject.Find("Monkey").GetComponent<Chapter1LevelChar>();
		
		

		GUITextProgress = (Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "UiProgressTips")as GameObject) as GameObject).GetComponent<UILabel>();
		
		GUITextProgress.transform.parent = GameObject.Find("UiCamera").gameObject.transform;
		GUITextProgress.transform.localScale = Vector3.one;
		// Maps the ProgressTips marker through screen space into the UI camera's world space, with
		// z set to 0, so the label sits over the marker.
		Vector3 myPoint = Camera.main.WorldToScreenPoint(GameObject.Find("ProgressTips").transform.position);
		
		Vector3 labelPos = UICamera.mainCamera.ScreenToWorldPoint(myPoint);
		labelPos = new Vector3(labelPos.x ,labelPos.y ,0);
		GUITextProgress.transform.position = labelPos;
		
		GUITextProgress.text = iProgressIndex + "/" + chapter1LevelElem.GetStoneNum();
		
		
		ObAudio = GameObject.Find("Audio");
		ObAudio.SetActive(true);
		// The replay button stays untappable until the reminder coroutine ends.
		ObAudio.GetComponent<BoxCollider2D>().enabled = false;
		
		GameObject monkey = GameObject.Find("Monkey");
		
	}

	void Start()
	{	
		// Supplies word indices 0 to 5 through GetNextNumber.
		createNoSameRandom = new CreateNoSameRandom("0,1,2,3,4,5");
        GUITextProgress.gameObject.SetActive(true);
        StartCoroutine("PlayReminderMusic");
	}
    
    IEnumerator PlayReminderMusic()
    {
        CClientApp.get().PlayCommonMusic("sound97", _eSoundLayer.LayerNormal);
        ShowOptionCollider(false);
        yield return new WaitForSeconds(5f);
        RandAudio();
        ShowOptionCollider(true);
        ObAudio.GetComponent<BoxCollider2D>().enabled = true;
       
        
    }
    
	//随机
	public void RandAudio()
	{	
        // With 6 stones, the sixth call leaves the label at 6/6.
        rand = createNoSameRandom.GetNextNumber();
		
        PlayWordMusic((MusicWordEnum)rand);
        iProgressIndex++;
        GUITextProgress.text = iProgressIndex + "/" + chapter1LevelElem.GetStoneNum();
	}
	
	//重播
	public float Repeat()
	{	
		return PlayWordMusic((MusicWordEnum)rand);
		
        
	}
	
	//比较是否正确
	public void CompareRand(int input_index)
	{	
		// A match works only if each option's MusicWordEnum value, cast to int, equals the index
		// drawn for its word.
		if(rand == input_index)
		{
			chapter1LevelChar.GoHappy();

			// Removing the colliders blocks further taps while the happy-and-jump sequence plays.
			ShowOptionCollider(false);
		}else{

            CClientApp.get().PlayCommonMusic("sound98", _eSoundLayer.LayerNormal);
			chapter1LevelChar.GoUnHappy();

		}
	}

	public void PlayToYunAnimation()
	{
		animator.SetBool("AnimationEnd",false);
	}
	
	//显示碰撞区域
	public void ShowOptionCollider(bool is_show)
	{
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Option");
   	
        Debug.Log("Is_show = " + is_show);

		foreach(GameObject temp in objs)
		{
			if(is_show)
			{
                // The first true call that finds an Option object clears isFirst and leaves the
                // loop before adding any collider; later true calls give each option a 1.5 by 1.5
                // collider.
                if (isFirst)
                {
                    isFirst = false;
                    break;
                }
                temp.AddComponent<BoxCollider2D>();
                BoxCollider2D boxCollider2D = temp.GetComponent<BoxCollider2D>();

				boxCollider2D.size = new Vector2(1.5f,1.5f);
            }
            else
            {
                BoxCollider2D sureDestroyComponent = temp.GetComponent<BoxCollider2D>();
                if (sureDestroyComponent != null)
                {
                    Destroy(sureDestroyComponent);
                }
            }
		}
		return;
	}
	
	public bool IsEqualLastStone()
	{
		return iProgressIndex == chapter1LevelElem.GetStoneNum();
	}

	public bool IsLastStone()
	{
		// True only when the counter is above the stone count, e.g. 7 with 6 stones;
		// IsEqualLastStone is true at exactly 6.
		if(iProgressIndex > chapter1LevelElem.GetStoneNum())
		{
			return true;
		
		}else{
			
			return false;
		}
	}
	
	public void UpdateProgress()
	{
	}

	public float PlayWordMusic(MusicWordEnum id)
	{
        Debug.Log(id);
		// An id outside the six cases leaves the sound name empty.
		string sSound = string.Empty;
		switch(id)
		{
		case MusicWordEnum.Shan:
			sSound = DialogueItem.get().GetData("c01-30").Music;
			break;
		case MusicWordEnum.Shi:
			sSound = DialogueItem.get().GetData("c01-31").Music;
			break;
		case MusicWordEnum.Ri:
			sSound = DialogueItem.get().GetData("c01-32").Music;
			break;
		case MusicWordEnum.Yue:
			sSound = DialogueItem.get().GetData("c01-33").Music;
			break;
		case MusicWordEnum.Tu:
			sSound = DialogueItem.get().GetData("c01-34").Music;
			break;
		case MusicWordEnum.shui:
			sSound = DialogueItem.get().GetData("c01-35").Music;
			break;
		}
		
		// Returns the sound manager's float result, which Repeat passes on to the replay button as
		// its wait.
		return CClientApp.get().SoundMgr.playBackValue(sSound, _eSoundLayer.LayerNormal,BundleLoadType.LoadChapterMusic, string.Empty);
		
	}
	void OnDisable()
	{
		if(GUITextProgress != null)
			GUITextProgress.gameObject.SetActive(false);
	}
	void OnDestroy()
	{
		// Destroying this object does not take the label with it, because the label is parented
		// under UiCamera.
		Destroy(GUITextProgress.gameObject);
	}

}
