/*
 * Runs a cloud animation. When it ends and calls MoveEnd, the cloud copy is shown, the Animator's
 * AnimationEnd flag is set, and the object named TargetName is told to show its option collider.
 * Play hides the copy again.
 */
using UnityEngine;

public class Clouds : MonoBehaviour
{
    private Animator animator;
    public GameObject cloudCopy;

    private GameObject jumpMgr;
    public string TargetName = "JumpSLD";

    void Start()
    {
        animator = GetComponent<Animator>();
        jumpMgr = GameObject.Find(TargetName).gameObject;
    }

    //动画播放结束后消掉自己
    public void MoveEnd()
    {
        cloudCopy.SetActive(true);
        animator.SetBool("AnimationEnd", true);
        if (jumpMgr != null)
        {
            jumpMgr.SendMessage("ShowOptionCollider", true);
        }
    }

    //隐藏拷贝
    public void Play()
    {
        cloudCopy.SetActive(false);
    }
}
