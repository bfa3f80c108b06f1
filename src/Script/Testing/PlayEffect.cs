/*
 * Lets a caller or animation event remove a spawned effect object by calling End.
 */
using UnityEngine;
using System.Collections;

public class PlayEffect : MonoBehaviour
{

    void Start()
    {

    }
    public void End()
    {
        // The coroutine is started by its string name, so renaming DelayDestory must be matched
        // here.
        StartCoroutine("DelayDestory");
    }

    IEnumerator DelayDestory()
    {
        Destroy(gameObject);
        yield return new WaitForSeconds(1f);
    }
}
