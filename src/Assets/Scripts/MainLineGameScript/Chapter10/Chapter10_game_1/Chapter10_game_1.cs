/*
 * Runs a character-picking round against a clip-indexed animation. Clip 0 plays for a right
 * answer, clip 1 for a wrong one, and clip 2 is the standing clip. The standing clip's StandEnd
 * trigger is what re-enables input, both at the start and after a wrong answer. Game over loads
 * the next scene.
 */
using UnityEngine;

public class Chapter10_game_1 : MonoBehaviour
{

    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectHanZiMgr selectHanZiMgr;
    private bool muTouCanClick;
	// Use this for initialization
    void Awake()
    {
        // Both objects are hidden in Awake and shown again in Start before they are used.
        Cur_Anim.gameObject.SetActive(false);
        selectHanZiMgr.gameObject.SetActive(false);
    }

	void Start ()
    {
        Cur_Anim.gameObject.SetActive(true);
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        // Clip 2's StandEnd trigger turns the colliders on, so the first round opens only after
        // this clip ends.
        Cur_Anim.Play(2);
        selectHanZiMgr.gameObject.SetActive(true);

        selectHanZiMgr.InitData(GameCallback);
	}

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "DaDuiEnd")
        {
            Cur_Anim.Stop();
            // After a right answer, the standing clip plays and a new round starts at once.
            Cur_Anim.Play(2);
            selectHanZiMgr.ReplayGame();
        }
        else if (evt.tag == "DaCuoEnd")
        {
            Cur_Anim.Stop();
            // After a wrong answer, input is not restored here; it returns when clip 2 fires
            // StandEnd.
            Cur_Anim.Play(2);
        }
        else if (evt.tag == "StandEnd")
        {
            Cur_Anim.Stop();
            selectHanZiMgr.showBoxCollider(true);
        }
    }

    private float GameCallback(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(1);
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(0);
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        return 0.0f;
    }

    /// <summary>
    /// Shows both the finger and the clickable effect at the named bone's world position.
    /// </summary>
    public void ShowFinger(string boneName)
    {
        Debug.Log(boneName);
        Vector3 worldPos = Cur_Anim.GetBoneTransform(boneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(worldPos);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(worldPos);
    }
}
