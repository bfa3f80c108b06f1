/*
 * Links an answer-picking round to one animation. The manager's callback plays "dadui" for a right
 * answer and "dacuo" for a wrong one. The end trigger of each clip returns to the "comom" idle
 * clip, and then starts a new round or re-enables input. Game over loads the next scene.
 */
using UnityEngine;

public class chapter1_game_1 : MonoBehaviour {

    public SmoothMoves.BoneAnimation AnimIdle;
    public SelectHanZiMgr hanzimanger;

	// Use this for initialization
    void Awake()
    {
        AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
    }

    void Start()
    {
        // Registered in Start, after Awake has hooked the animation triggers.
        hanzimanger.InitData(GameCallBack);
        AnimIdle.gameObject.SetActive(true);
        AnimIdle.Play("comom");
    }

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        Debug.Log("===========================");
        Debug.Log(evt.tag);
        if (evt.tag == "WinEnd")
        {
            Debug.Log("----------------------");
            AnimIdle.Play("comom");
            // After a win, a fresh round is started. After a failure, only the colliders come back
            // and the same round continues.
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
            AnimIdle.Play("dadui");
            // Both the right and wrong results return 2.0; game over and any other result return
            // 0.
            return 2.0f;
        }
        else if (type == GameResultType.Failed)
        {
            AnimIdle.Play("dacuo");
            return 2.0f;
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
            return 0.0f;
        }

        return 0.0f;
    }
}
