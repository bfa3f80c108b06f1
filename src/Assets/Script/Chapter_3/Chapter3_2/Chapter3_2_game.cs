/*
 * Connects a SelectSoundMgr round to a bone animation addressed by clip index: 3 is idle, 1 plays
 * on a right answer and 2 on a wrong one. WinEnd returns to clip 3 and restarts the round.
 * FailedEnd only returns to clip 3, and CommonMove re-enables the word choices. GameOver stops the
 * animation and loads the next main-line scene.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;

/// <summary>
/// 032_三笑姻缘_三笑姻缘4
/// </summary>
public class Chapter3_2_game : MonoBehaviour
{
    public BoneAnimation Cur_Anim;		//选择动画
    public SelectSoundMgr selectSoundMgr;	//选择音效
    private int mCount;

    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
        // Play takes a clip index here, not a clip name.
        Cur_Anim.Play(3);
    }

    #region 动画触发

    void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);

        if (evt.tag == "WinEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(3);
            selectSoundMgr.ReplayGame();
        }
        else if (evt.tag == "FailedEnd")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(3);
        }
        else if (evt.tag == "CommonMove")
        {
            selectSoundMgr.EnableWords();
        }
    }

    #endregion
    float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
            Cur_Anim.Play(2);
        else if (type == GameResultType.Success)
            Cur_Anim.Play(1);
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene();
        }
        // Returns 0 for every result.
        return 0;
    }
	IEnumerator delayDo()
	{
		yield return new WaitForSeconds(1);
		selectSoundMgr.EnableWords ();
	}

	IEnumerator reGame()
	{
		yield return new WaitForSeconds(1);
		selectSoundMgr.ReplayGame ();
	}
}
