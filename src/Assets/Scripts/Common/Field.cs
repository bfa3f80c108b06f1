/*
 * Calls the Finish delegate on every frame in which an attached Animation component exists and is
 * not playing; OnFinish calls it directly.
 */
using UnityEngine;

public class Field : MonoBehaviour
{
	public delegate void OnFinished();
	public OnFinished Finish;
   
    public void OnFinish()
    {
        Finish();
        Debug.LogWarning("Field()--->finish()::");
    }
    void Update()
    {
        if (gameObject.GetComponent<Animation>()!=null && gameObject.GetComponent<Animation>().isPlaying==false)
        {
            Finish();
        }
    }
}
