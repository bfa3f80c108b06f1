/*
 * Shows a chapter-title bone animation with that chapter's letter sprites and plays the chapter's
 * audio. On its "MoveEnd" trigger it hides itself and asks a parent object to start the chapter's
 * first scene. Play reads the chapter from PlayerData.curPlayChapterIndex and only seeds it from
 * the argument when it is still 0. It then looks up the title data, swaps five bone textures,
 * plays the animation and restarts the delayed audio coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using SmoothMoves;
using UnityEngine;

/// <summary>
/// 章节标题
/// </summary>
public class ChapterTitle : MonoBehaviour {
	
	/// <summary>
	/// 章节标题动画
	/// </summary>
	public BoneAnimation chapterTitleAnim;

	/// <summary>
	/// 测试章节序号
	/// </summary>
	public int curTestChapterIndex;
	
	private void Awake ()
	{
		// Registered in Awake so the handler is in place before Play can start the animation and
		// fire keyframe triggers.
		chapterTitleAnim.RegisterUserTriggerDelegate (ChapterTitleAnimDel);
	}

    /// <summary>
    /// 处理章节标题动画关键帧事件
    /// </summary>
    private void ChapterTitleAnimDel (UserTriggerEvent evt)
	{
		// "MoveEnd" is the only trigger this handler acts on; all other tags are ignored.
		if (evt.tag == "MoveEnd")
		{
			chapterTitleAnim.Stop();
			// The animation object is deactivated, not destroyed, so OnEnable resets its position
			// if it is shown again.
			chapterTitleAnim.gameObject.SetActive(false);
			//进入Scene
			SendMessageUpwards ("PlayChapterFirstScene", SendMessageOptions.RequireReceiver);
		}
	}

    void OnEnable()
    {
        this.transform.localPosition = new Vector3(0, 0, -10);
    }
	
	/// <summary>
	/// 播放章节标题动画
	/// </summary>
	/// <param name="chapter_index"></param>
	public void Play (int chapter_index)
	{
		// An index already set elsewhere wins over the argument; for example, with a stored 3 and
		// Play(5), chapter 3's title is shown.
		if (PlayerData.curPlayChapterIndex == 0)
		{
			PlayerData.curPlayChapterIndex = chapter_index;
		}
		MainLineChapterItem.ChapterTitle curChapter = MainLineChapter.Instance.GetChapterTitleById(PlayerData.curPlayChapterIndex);
        // When no title data exists, nothing is swapped or played and only an error is logged.
        if (curChapter != null)
        {
            // Each call replaces the default sprite of chapter 1's atlas on one bone with this
            // chapter's atlas and sprite.
            chapterTitleAnim.SwapBoneTexture(("Frist_Word"), ("Start_Word_Chapter_01_Atlas"), ("Chapter1"), curChapter.AtlasName, curChapter.idSpriteName);
            chapterTitleAnim.SwapBoneTexture(("Shi01"), ("Start_Word_Chapter_01_Atlas"), ("11"), curChapter.AtlasName, curChapter.word1SpriteName);
            chapterTitleAnim.SwapBoneTexture(("Hou"), ("Start_Word_Chapter_01_Atlas"), ("12"), curChapter.AtlasName, curChapter.word2SpriteName);
            chapterTitleAnim.SwapBoneTexture(("Chu"), ("Start_Word_Chapter_01_Atlas"), ("13"), curChapter.AtlasName, curChapter.word3SpriteName);
            chapterTitleAnim.SwapBoneTexture(("Shi04"), ("Start_Word_Chapter_01_Atlas"), ("14"), curChapter.AtlasName, curChapter.word4SpriteName);
			chapterTitleAnim.Play();

			// 2014/7/3 添加章节声音播放
			StopCoroutine("PlayAudio");
			// The string-based stop just before this start means calling Play again cancels a
			// pending audio start instead of playing twice.
			StartCoroutine("PlayAudio", curChapter.audio);
        }
        else
        {
            Debug.LogError("章节标题获取数据有误");
        }
	}

	private IEnumerator PlayAudio(string audio)
	{
		// Waits 0.1 s, then resolves the audio key through DialogueItem and plays its Music.
		yield return new WaitForSeconds(0.1f);
		DialogueItem item = DialogueItem.get().GetData(audio);
		CClientApp.get().SoundMgr.play(item.Music);
	}
}
