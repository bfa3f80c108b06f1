/*
 * Plays named clips of AnimIdle in answer to hanzimanger results: win on Success and dacuo on
 * Failed, both returning 2. WinEnd returns to comom and replays the game, and FailedEnd returns to
 * comom and re-enables the box colliders. GameOver loads the next main-line scene and returns 0.
 */
using SmoothMoves;
using UnityEngine;

public class Chapter54_game_1 : MonoBehaviour
{
    public BoneAnimation AnimIdle;
    public SelectHanZiMgr hanzimanger;

    void Awake()
    {
        // Registered in Awake, ahead of the first Play in Start.
        AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
    }

    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        AnimIdle.gameObject.SetActive(true);
        AnimIdle.Play("comom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        if (evt.tag == "WinEnd")
        {
            AnimIdle.Play("comom");
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "FailedEnd")
        {
            AnimIdle.gameObject.SetActive(true);
            AnimIdle.Play("comom");
            hanzimanger.showBoxCollider(true);
        }
    }


    private float GameCallBack(GameResultType type)
    {

        if (type == GameResultType.Success)
        {
            AnimIdle.Play("win");
			return 2;
        }
        else if (type == GameResultType.Failed)
        {
            AnimIdle.Play("dacuo");
            return 2;
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene();
			return 0;
		}
		return 0;
    }
}
