/*
 * Links a sound-selection round to an animation addressed by clip index. Clip 1 plays on success,
 * clip 2 on failure and clip 3 after either move ends. The end-of-move triggers either re-enable
 * the words or start a new round. Game over loads the next scene.
 */
using UnityEngine;

public class chapter1_game_2_and : MonoBehaviour {

    public SmoothMoves.BoneAnimation Cur_Anim;

    public SelectSoundMgr selectSoundMgr;

	// Use this for initialization
	void Start () {
        Cur_Anim.RegisterUserTriggerDelegate(handleAnimDel);
        selectSoundMgr.callBack = new ClickWordResultDelegate(HandleGameCallBack);

        Cur_Anim.Play("Common");

	}

    void handleAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "MoveEnd_Failed")
        {
            Cur_Anim.Stop();
            // The state's speed is set to 1 after the play call, so clip 3 runs at normal rate.
            Cur_Anim.Play(3);
            Cur_Anim.mAnimationStates[3].speed = 1;
            // A failure keeps the current round and only re-enables the words; a success replays
            // the game.
            selectSoundMgr.EnableWords();
        }
        else if (evt.tag == "MoveEnd_Success")
        {
            Cur_Anim.Stop();
            Cur_Anim.Play(3);
            Cur_Anim.mAnimationStates[3].speed = 1;
            selectSoundMgr.ReplayGame();
        }
    }

    private float HandleGameCallBack(GameResultType type)
    {
        if (type == GameResultType.Failed)
        {
            // Clips are chosen by index: 2 for failure, 1 for success.
            Cur_Anim.Play(2);
            Cur_Anim.mAnimationStates[2].speed = 1;
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play(1);
            Cur_Anim.mAnimationStates[1].speed = 1;
        }
        else if (type == GameResultType.GameOver)
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
        return 0.0f;
    }
}
