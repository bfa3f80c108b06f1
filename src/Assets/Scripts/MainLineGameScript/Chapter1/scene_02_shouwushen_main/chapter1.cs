/*
 * Drives a pick-the-character round with a monkey animation. SelectHanZiMgr reports each answer
 * through ClickWordResultDelegate, which plays a Happy or UnHappy animation. Triggers from those
 * animations then chain into jumps and sounds and either reopen the input or start the next round.
 * Game over, from either the manager or a GameOver trigger, loads the next scene.
 */
using UnityEngine;
using SmoothMoves;

public class chapter1 : MonoBehaviour
{
    public SelectHanZiMgr selectHanZiMgr;

    public SmoothMoves.BoneAnimation Cur_Anim;

    Chapter4LevelPreview chapter4LevelPreview;
    Chapter4LevelElem chapter4LevelElem;
    Chapter4LevelChar chapter4LevelChar;

    GUIText GUITextProgress;

    GameObject ObAudio;

    int rand;

    int iProgressIndex = 1;
    // Use this for initialization
    void Awake()
    {
        // The scene must contain objects named chapter1_game_1, Stones, Monkey and Audio.
        chapter4LevelPreview = GameObject.Find("chapter1_game_1").GetComponent<Chapter4LevelPreview>();
        chapter4LevelElem = GameObject.Find("Stones").GetComponent<Chapter4LevelElem>();
        chapter4LevelChar = GameObject.Find("Monkey").GetComponent<Chapter4LevelChar>();
        ObAudio = GameObject.Find("Audio");

        Cur_Anim.Play("Idle");
        Cur_Anim.RegisterUserTriggerDelegate(MonkeyAnimationDel);
    }

    void Start()
    {
        selectHanZiMgr.InitData(ClickWordResultDelegate);
    }


    /// <summary>
    /// Stops the current clip before playing the reaction. It returns 0 for every result.
    /// </summary>
    private float ClickWordResultDelegate(GameResultType type)
    {
        UnityEngine.Debug.LogError(type.ToString());
        Cur_Anim.Stop();
        if (type == GameResultType.Failed)
        {
            Cur_Anim.Play("UnHappy");
        }
        else if (type == GameResultType.Success)
        {
            Cur_Anim.Play("Happy");
        }
        else if (type == GameResultType.GameOver)
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
        }

        return 0.0f;
    }

    void MonkeyAnimationDel(SmoothMoves.UserTriggerEvent evt)
    {
        // On the last level the plain Jump clip plays. Earlier levels play JumpWK with sound75.
        // Both paths play sound09.
        if (evt.tag == "HappyDone")
        {
            if (selectHanZiMgr.isLastLever())
            {
                Cur_Anim.Play("Jump");
            }
            else
            {
                Cur_Anim.Play("JumpWK");
                CClientApp.get().PlayCommonMusic("sound75", _eSoundLayer.LayerNormal);
            }

            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound09").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
        }
        else if (evt.tag == "UnHappyDone")
        {
            Cur_Anim.Play("Idle");

            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
            // After a wrong answer, input is re-enabled only once the UnHappy clip ends.
            selectHanZiMgr.showBoxCollider(true);
        }
        else if (evt.tag == "StartJump")
        {
            // The flag is set when the jump starts and cleared at EndMove.
            chapter4LevelElem.setFlag(true);
            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound10").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
        }
        else if (evt.tag == "EndMove")
        {
            chapter4LevelElem.setFlag(false);
        }
        else if (evt.tag == "EndJump")
        {
            Cur_Anim.Play("Idle");
            // On the last level no new round starts here. The game then ends through a game-over
            // result or the GameOver trigger.
            if (!selectHanZiMgr.isLastLever())
            {
                string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
                CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
                selectHanZiMgr.ReplayGame();
            }
        }
        else if (evt.tag == "GameOver")
        {
            Cur_Anim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }
    }
}
