/*
 * Holds the shuffled word list and the current question index for the word-combining game, plays
 * audio clips one at a time from a queue, and judges answers. CompareResult reports each outcome
 * by BroadcastMessage to this object and its children, where the question, option and result
 * components act on it. The word list is built in the first Update rather than in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class CombineWords : MonoBehaviour
{
    public int curChapterIndex=1;
    /// <summary>
    /// True until the first Update runs Init; Test also reads it to choose how a clip id is looked
    /// up.
    /// </summary>
    private bool isFlag = true;
	/// <summary>
	/// Cleared while a clip plays and set again by Test after the clip's length, so queued clips
	/// never overlap.
	/// </summary>
	private bool isContinue =true;
    public Queue<string> queueAudios = new Queue<string>();
    public List<WordCardItem> listWord
	{
		get;
		set;
	}
	
	public int curIndex
	{
		get;
		set;
	}

	void Awake()
	{
		listWord = new List<WordCardItem>();
        ClientGlobalData.playerGame = 3;

	}
	
	void Start()
	{
		queueAudios.Enqueue("sound94");
		// With no chapter set, the Inspector value is used and that chapter's dialog data is
		// loaded.
		if(PlayerData.curPlayChapterIndex == 0)
		{
			PlayerData.curPlayChapterIndex = curChapterIndex;
			Debug.Log("PlayerData.curPlayChapterIndex = " + PlayerData.curPlayChapterIndex);
            CClientApp.get().GameDataManager.LoadDataDialogData(PlayerData.curPlayChapterIndex);
		}
	}
	
	private IEnumerator Test(string id)
	{
		float time =  0f;
		// Update checks the queue before calling Init, so on the first frame "sound94" from Start
		// is played as common music; later ids are looked up as dialogue items.
		if(isFlag)
		{
			time = CClientApp.get().PlayCommonMusic(id, _eSoundLayer.LayerNormal);
		}
		else
		{
			DialogueItem item = DialogueItem.get().GetData(id);
            time = CClientApp.get().SoundMgr.playBackValue(item.Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);
			
			
		}
		yield return new WaitForSeconds(time);
		isContinue = true;

	}
	
	void Update()
	{
		
			if(isContinue && queueAudios.Count > 0)
			{
			
			isContinue = false;
			string id =  queueAudios.Dequeue();
			StartCoroutine("Test", id);
				
        }
		
		
		
        if (isFlag)
        {
            Init();
            isFlag = false;
        }
	}
	
	private void Init()
	{
		List<WordCardItem> list_word_temp = new List<WordCardItem>();
		Debug.Log("PlayerData.curPlayChapterIndex = " + PlayerData.curPlayChapterIndex);
		
		List<string> list_word_id = MainLineChapter.Instance.GetZiCardIdsByChapterId(PlayerData.curPlayChapterIndex);
		foreach(string card_id in list_word_id)
		{
			Debug.Log("card_id :" + card_id);
			WordCardItem item = ZiCard.Instance.getZiCardInfo(card_id);
			if(item != null)
			{
				
				list_word_temp.Add(item);
			}
			
		}
		if(list_word_temp.Count > 0)
		{
			// Each pass moves a random remaining item to listWord, giving a random order; e.g.
			// with [A,B,C], Random.Range(0,3) may return 1, moving B, and the next pick is among
			// [A,C]. IDs with no card info were already skipped.
			for(int i = 0, count = list_word_temp.Count; i < count; i++)
			{
				int index = Random.Range(0,list_word_temp.Count);
				listWord.Add(list_word_temp[index]);
				list_word_temp.RemoveAt(index);
			}
		}
		else
		{
			Debug.LogError("CombineWords.Init 初始化失败");
		}
	}
	
	public bool CompareResult(string card_id)
	{
		bool flag = false;
		if(curIndex < listWord.Count)
		{
			List<object> list_param = new List<object>();
			list_param.Add(card_id);
			if(listWord[curIndex].ID == card_id)
			{
				// ShowAnswer receives the index before the increment.
				BroadcastMessage("ShowAnswer", curIndex, SendMessageOptions.DontRequireReceiver);
				BroadcastMessage("PlaySucces", SendMessageOptions.DontRequireReceiver);
				curIndex++;
				
				
				BroadcastMessage("ContinuePlay", SendMessageOptions.DontRequireReceiver);
				list_param.Add(true);
				// Handlers read this list as [0] the card id and [1] whether the answer was
				// correct.
				BroadcastMessage("SetOptionAswerPosition", list_param, SendMessageOptions.DontRequireReceiver);
				// With six words, the third correct answer moves on to the second group of three
				// and the sixth ends the game.
				if(curIndex == 3)
				{
					
					BroadcastMessage("NextQuestion", SendMessageOptions.DontRequireReceiver);
				}
				else if(curIndex == listWord.Count)
				{
					BroadcastMessage("GameOver", SendMessageOptions.DontRequireReceiver);
				}
				flag = true;
			}
			else
			{
				BroadcastMessage("PlayFail", SendMessageOptions.DontRequireReceiver);
				list_param.Add(false);
				BroadcastMessage("SetOptionAswerPosition", list_param, SendMessageOptions.DontRequireReceiver);
			}
		}
		return flag;
	}
	
	public void Repeat()
	{
		// Only enqueues when the queue is empty, so repeated presses do not stack the same clip.
		if(queueAudios.Count == 0)
		{
			if(curIndex >= 0 && curIndex < listWord.Count)
			{
				queueAudios.Enqueue(listWord[curIndex].combineWordAudio);
			}
		}
	}

}
