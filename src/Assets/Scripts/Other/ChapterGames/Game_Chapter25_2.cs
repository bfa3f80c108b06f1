/*
 * Links a bone animation to a SelectSoundMgr by assigning HandleGameCallBack to its callBack
 * field. Clip 2 is the resting loop, a failure plays clip 1 and a success plays clip 0. Their end
 * triggers go back to clip 2 and then re-enable the words after a failure or replay after a win.
 * GameOver stops the animation and loads the next main-line scene.
 */
using UnityEngine;

public class Chapter25_game_2 : MonoBehaviour
{

    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectSoundMgr selectSoundMgr;

    // Use this for initialization
    void Start()
    {
        Cur_Anim.RegisterUserTriggerDelegate( handleAnimDel );
        selectSoundMgr.callBack = HandleGameCallBack;

        Cur_Anim.Play( 2 );
     }

    void handleAnimDel( SmoothMoves.UserTriggerEvent evt )
    {
        // Tags other than FailedEnd and WinEnd are only logged.
        Debug.Log( evt.tag );

        if( evt.tag == "FailedEnd" ) //游戏失败
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 2 );
            selectSoundMgr.EnableWords();
        }
        else if( evt.tag == "WinEnd" ) //游戏成功
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 2 );
            selectSoundMgr.ReplayGame();
        }

    }



    /// <summary>
    /// Failed and Success call Play without stopping first; every path returns 0.
    /// </summary>
    float HandleGameCallBack( GameResultType type )
    {

        if( type == GameResultType.Failed )
        {
            Cur_Anim.Play( 1 );
        }
        else if( type == GameResultType.Success )
        {
            Cur_Anim.Play( 0 );


        }
        else if( type == GameResultType.GameOver )
        {
            Cur_Anim.Stop(); //停止动画
            SceneManager.Instance.LoadMainLineNextScene(false);
        }

        return 0f;
    }
}
