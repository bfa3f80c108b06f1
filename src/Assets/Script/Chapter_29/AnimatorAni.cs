/*
 * Exposes two methods that set the animator's AnimationEnd bool: MoveEnd sets it to true and Play
 * sets it back to false.
 */
using UnityEngine;

public class AnimatorTarget : MonoBehaviour
{
    public Animator animator;

    public void MoveEnd()
    {
        Debug.Log("MoveEnd");
        animator.SetBool("AnimationEnd",true);
    }

    public void Play()
    {
        Debug.Log("Play");
        animator.SetBool("AnimationEnd", false);
    }
}
