/*
 * Drives the drag-to-pond game of chapter 1 by tying SelectSoundMgr's results to the character's
 * animation states. Results pick state 2 for failure or state 1 for success. The end events of
 * those animations play state 3 and either re-enable the words or start the next round. Game over
 * hides the manager and runs a timed dialogue sequence, and the CelebrationDone event loads the
 * next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SmoothMoves;

/*
 * 章节1，拖动到池塘
 */
public class Chapter1_game_2 : MonoBehaviour
{
    public BoneAnimation Cur_Anim;

    public SelectSoundMgr selectSoundMgr;

    void Awake()
    {

    }

    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = HandleGameCallBack;
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd_Failed")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(3);
            Cur_Anim.mAnimationStates[3].speed = 1f;
            selectSoundMgr.EnableWords();

        }
        else if (evt.tag == "MoveEnd_Success")
        {
            Cur_Anim.Stop();
            selectSoundMgr.ReplayGame();
            Cur_Anim.Play(3);
            Cur_Anim.mAnimationStates[3].speed = 1f;

        }
        else if (evt.tag == "CelebrationDone")
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
    }


    /// <summary>
    /// 游戏结果回调函数
    /// </summary>
    private float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play(2);
            Cur_Anim.mAnimationStates[2].speed = 1f;
            // The float returned goes back to SelectSoundMgr: 1 for failure, 2 for success, 0 for
            // anything else.
            return 1f;
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play(1);
            Cur_Anim.mAnimationStates[1].speed = 1f;
            return 2f;
        }
        else if (type == GameResultType.GameOver)
        {
           
            selectSoundMgr.gameObject.SetActive(false);
            // Started by name so the string argument reaches PlayAudio.
            StartCoroutine("PlayAudio", "NewMonkeyKing");


        }

        return 0;
    }


    IEnumerator PlayAudio(string name)
    {
        if (name == "NewMonkeyKing")
        {
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-27", false);

            // Eight seconds for the first dialogue line, then state 0 and the second line,
            // followed by a six-second wait.
            yield return new WaitForSeconds(8f);
            Cur_Anim.Stop();
            Cur_Anim.Play(0);
            Debug.Log("开始新的动画");
            Cur_Anim.mAnimationStates[0].speed = 1f;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-28", false);

            yield return new WaitForSeconds(6f);
        }
        
    }


}
