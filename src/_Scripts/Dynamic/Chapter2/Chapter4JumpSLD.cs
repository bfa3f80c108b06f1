/*
 * Runs the chapter 4 stone jump, where the player picks characters through SelectHanZiMgr. Start
 * passes ClickWordResultDelegate to the manager; a failure or success result sets the monkey's
 * UnHappy or Happy animation. The animation's events then scroll the stones, reopen the choices,
 * start the next round or load the next scene. Game over, whether reported by the manager or fired
 * as an animation event, loads the next main-line scene.
 */
using UnityEngine;
using SmoothMoves;


/*
 * 章节4，跳石头，自己选择汉字
 */
public class Chapter4JumpSLD : MonoBehaviour
{
    public SelectHanZiMgr selectHanZiMgr;
    
    public BoneAnimation	Cur_Anim;//角色动画

    private Chapter4LevelPreview chapter4LevelPreview;
    private Chapter4LevelElem chapter4LevelElem;
    private Chapter4LevelChar chapter4LevelChar;


    
    private GUIText GUITextProgress;

    private GameObject ObAudio;

    private int rand;		//选择的音乐
    
    private int iProgressIndex = 1;

    void Awake()
    {
        chapter4LevelPreview = GameObject.Find("Chapter4Level").GetComponent<Chapter4LevelPreview>();
        chapter4LevelElem = GameObject.Find("Stones").GetComponent<Chapter4LevelElem>();
        chapter4LevelChar = GameObject.Find("Monkey").GetComponent<Chapter4LevelChar>();

        ObAudio = GameObject.Find("Audio");

        Cur_Anim.Play("Idle");
        // Registered in Awake so events from the first animation are handled.
        Cur_Anim.RegisterUserTriggerDelegate(MonkeyAnimationDel);
    }

    void Start()
    {
        selectHanZiMgr.InitData(ClickWordResultDelegate);
    }

    //动态参数，游戏结果
    private  float ClickWordResultDelegate(GameResultType type)
    {
        Debug.LogError( type.ToString());

        // Stops whatever clip is running before the reaction plays.
        Cur_Anim.Stop();

        if (type == GameResultType.Failed)
        {
            //失败播放动画
            Cur_Anim.Play("UnHappy");
        }
        else if (type == GameResultType.Success)
        {
            //成功
            Cur_Anim.Play("Happy");
           

        }
        else if (type == GameResultType.GameOver)
        {
			SceneManager.Instance.LoadMainLineNextScene(false);
        }

        // Every branch returns 0 to SelectHanZiMgr.
        return 0;
    }


    void MonkeyAnimationDel(UserTriggerEvent evt)
	{
        if (evt.tag == "HappyDone")
        {
          
            // After the last round the monkey does the final Jump; otherwise it does JumpWK with
            // sound75.
            if (selectHanZiMgr.isLastLever())
            {//跳出山中
                Cur_Anim.Play("Jump");
            }
            else
            {//没跳完还是跳
                Cur_Anim.Play("JumpWK");
                CClientApp.get().PlayCommonMusic("sound75", _eSoundLayer.LayerNormal);
            }


            string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound09").Music;
            CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
        }
        else if (evt.tag == "UnHappyDone")
        {

            Cur_Anim.Play("Idle");
            string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
            CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);

            // A failed pick reopens the choices once the sad animation ends.
            selectHanZiMgr.showBoxCollider(true);

        }
        else if (evt.tag == "StartJump")
        {
            // Stones scroll from StartJump until EndMove.
            chapter4LevelElem.setFlag(true);

            string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound10").Music;
            CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);
        }
        else if (evt.tag == "EndMove")
        {
            chapter4LevelElem.setFlag(false);
        }
        else if (evt.tag == "EndJump")
        {
            Cur_Anim.Play("Idle");

            // Between rounds, landing starts the next round through ReplayGame.
            if (!selectHanZiMgr.isLastLever())
            {
                string sSound = CClientApp.get().GameDataManager.GetCommomSound("sound03").Music;
                CClientApp.get().SoundMgr.play(sSound, _eSoundLayer.LayerNormal);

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
