/*
 * Runs a SelectHanZiMgr round over two bone animations: AnimIdle holds the idle and win clips, and
 * Fail holds the wrong-answer clip. GameCallBack plays win on AnimIdle, or hides AnimIdle and
 * plays Fail on a wrong answer. Both animations share handleAnimDel, which returns to the idle
 * clip and then restarts the round or turns the colliders back on. GameOver loads the next
 * main-line scene.
 */
using UnityEngine;
using SmoothMoves;
public class Chapter30_Game_1 : MonoBehaviour
{
    public BoneAnimation AnimIdle;          //动画
    public BoneAnimation Fail;              //失败
    public SelectHanZiMgr hanzimanger;

    void Awake()
    {
        AnimIdle.RegisterUserTriggerDelegate(handleAnimDel);
        // Both animations feed one handler, so only the tag tells which clip ended.
        Fail.RegisterUserTriggerDelegate(handleAnimDel);
    }

    void Start()
    {
        hanzimanger.InitData(GameCallBack);
        AnimIdle.gameObject.SetActive(true);
        Fail.gameObject.SetActive(false);
        AnimIdle.Play("ccomom");
    }

    private void handleAnimDel(UserTriggerEvent evt)
    {

        Debug.Log("===========================");
        Debug.Log(evt.tag);
        if (evt.tag == "AnimSuccessEnd")
        {
            Debug.Log("----------------------");
            AnimIdle.Play("ccomom");
            hanzimanger.ReplayGame();
        }
        else if (evt.tag == "AnimFailEnd")
        {
            // Undoes the swap made for a wrong answer before idling again.
            Fail.gameObject.SetActive(false);
            AnimIdle.gameObject.SetActive(true);
            AnimIdle.Play("ccomom");
            hanzimanger.showBoxCollider(true);
        }
    }

    float GameCallBack(GameResultType type)
    {
        if (type == GameResultType.Success)
        {
            AnimIdle.Play("win");
            // Returns 2 for a right or wrong answer and 0 otherwise.
            return 2;
        }
        if (type == GameResultType.Failed)
        {
            AnimIdle.gameObject.SetActive(false);
            Fail.gameObject.SetActive(true);
            Fail.Play("dacuo");
            return 2;
        }
        if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene();
            return 0;
        }
        return 0;
    }
}
