/*
 * Connects an idle bone animation to a SelectHanZiMgr round, choosing clips by name. Start
 * initialises the manager and plays clip 0. A success plays DADUI and a failure plays dacuo, and
 * their AnimSuccessEnd or AnimFailEnd triggers play comom, then either replay the round or turn
 * the manager's box collider back on. GameOver loads the next main-line scene.
 */
using UnityEngine;

public class Chapter26_Game_1 : MonoBehaviour {

    public SmoothMoves.BoneAnimation AnimIdle;
    public SelectHanZiMgr hanzimanger;
    /// <summary>
    /// Registering in Awake puts the trigger handler in place before Start's first Play.
    /// </summary>
    void Awake()
    {
        AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
    }

    // Use this for initialization
    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        AnimIdle.gameObject.SetActive(true);
        AnimIdle.Play(0);
    }

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        // Tags other than the two below are only logged.
        Debug.Log(evt.tag);

        if (evt.tag == "AnimSuccessEnd")
        {
            Debug.Log("----------------------");
            AnimIdle.Play("comom");
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "AnimFailEnd")
        {
            AnimIdle.Play( "comom" );
            hanzimanger.showBoxCollider(true);
        }

    }


    /// <summary>
    /// Returns 2 for Success and Failed, and 0 for GameOver or any other value.
    /// </summary>
    float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            AnimIdle.Play("DADUI");
            return 2f;
        }
        else if (type == GameResultType.Failed)
        {
            AnimIdle.Play("dacuo");
            return 2f;
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
            return 0f;
        }
        
        return 0f;
    }
}
