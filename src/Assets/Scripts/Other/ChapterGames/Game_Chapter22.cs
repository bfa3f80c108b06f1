/*
 * Links a SmoothMoves bone animation to a SelectHanZiMgr round. Start shows both objects, loops
 * clip 2 as the resting state and hands GameCallback to the manager. A failure plays clip 1 and a
 * success plays clip 0. Their trigger tags return to clip 2: WinEnd also replays the round, while
 * CommonEnd stops the clip and turns the manager's box collider back on. GameOver loads the next
 * main-line scene.
 */
using UnityEngine;

public class Chapter22_game_1 : MonoBehaviour {

    public SmoothMoves.BoneAnimation Cur_Anim;
    public SelectHanZiMgr selectHanZiMgr;
    bool muTouCanClick; //为true的时候可以点击选择

    /// <summary>
    /// Both objects stay hidden from Awake until Start switches them back on.
    /// </summary>
    void Awake()
    {
        Cur_Anim.gameObject.SetActive( false );
        selectHanZiMgr.gameObject.SetActive( false );

    }

    // Use this for initialization
    void Start()
    {
        Cur_Anim.gameObject.SetActive(true);
        // The delegate is registered before the first Play, so tags fired by clip 2 are already
        // handled.
        Cur_Anim.RegisterUserTriggerDelegate( handleAnimDel );
        Cur_Anim.Play( 2 );

        selectHanZiMgr.gameObject.SetActive( true );
        // The manager is reactivated before InitData, so it is active when it receives the
        // callback.
        selectHanZiMgr.InitData( GameCallback );
    }

    void handleAnimDel( SmoothMoves.UserTriggerEvent evt )
    {
        // Every tag is logged; tags other than the three below are ignored.
        Debug.Log( "evt.tag = " + evt.tag );

        if( evt.tag == "WinEnd" )
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 2 );
            selectHanZiMgr.ReplayGame();
        }
        else if( evt.tag == "FailedEnd" )
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 2 );
        }
        else if( evt.tag == "CommonEnd" )
        {
            Cur_Anim.Stop();
            selectHanZiMgr.showBoxCollider( true );
        }
    }

    /// <summary>
    /// The manager calls this with a result. Failed and Success stop the current clip before
    /// playing theirs, and every path returns 0.
    /// </summary>
    float GameCallback( GameResultType type )
    {
        if( type == GameResultType.Failed )
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 1 );
        }
        else if( type == GameResultType.Success )
        {
            Cur_Anim.Stop();
            Cur_Anim.Play( 0);

        }
        else if( type == GameResultType.GameOver )
        {
            SceneManager.Instance.LoadMainLineNextScene(false);

        }

        return 0f;
    }


    /// <summary>
    /// Places the finger hint and the clickable effect at the named bone's world position, fetching
    /// the UISence panel through CreateOrGetUI for each call.
    /// </summary>
    public void ShowFinger( string boneName )
    {
        Vector3 pos = Cur_Anim.GetBoneTransform( boneName ).position;
        UIMgr.Single().CreateOrGetUI<UISence>( ClientGlobalData.UIPrefabPath + "UISence" ).ShowFinger( pos );
        UIMgr.Single().CreateOrGetUI<UISence>( ClientGlobalData.UIPrefabPath + "UISence" ).ShowCanClickEffect( pos );
    }


}
