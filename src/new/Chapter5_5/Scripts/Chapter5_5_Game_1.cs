/*
 * Plays clips of AnimIdle by index in answer to hanzimanger results: common (0), win (1) and
 * failed (2). Success plays clip 1 and returns 2, and the WinEnd trigger returns to clip 0 and
 * replays the game. GameOver loads the next main-line scene and returns 0.
 */
using SmoothMoves;
using UnityEngine;

public class Chapter_Game_1 : MonoBehaviour
{
    public BoneAnimation AnimIdle;
    public SelectHanZiMgr hanzimanger;
    int common = 0;
    int win = 1;
    int failed = 2;
    void Awake()
    {
        AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
    }

    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        AnimIdle.gameObject.SetActive(true);
        AnimIdle.Play(common);
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);
        if (evt.tag == "WinEnd")
        {
            AnimIdle.Play(common);
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "FailedEnd")
        {
            AnimIdle.gameObject.SetActive(true);
            AnimIdle.Play(common);
            hanzimanger.showBoxCollider(true);
        }
    }

    private float GameCallBack(GameResultType type)
    {

        if (type == GameResultType.Success)
        {
            AnimIdle.Play(win);
            return 2;
        }
        else if (type == GameResultType.Failed)
        {
            // A failure plays clip 2, re-enables the box colliders at once and returns 0.5;
            // FailedEnd re-enables them again when that trigger fires.
            AnimIdle.Play(failed);
            hanzimanger.showBoxCollider(true);
            return 0.5f;
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene();
			return 0;
		}
		return 0;
    }
}
