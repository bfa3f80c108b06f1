/*
 * Keeps the jump stage active: it turns the stage on in Start and again once two seconds have
 * passed, and ShowJumpInSLD turns it off.
 */
using UnityEngine;

public class Chapter4LevelPreview : MonoBehaviour {
	
	public Transform JumpSLD ;

    private float mark = 0;
    private bool bIsFlag = true;

    void Start()
    {
        JumpSLD.gameObject.SetActive(true);
    }

    void Update()
    {

        if (bIsFlag)
        {

            mark += Time.deltaTime;
            if (mark >= 2f)
            {
                JumpSLD.gameObject.SetActive(true);
                bIsFlag = false; 
            }
        }
    }

	
	
	public void ShowJumpInSLD()
	{	
        JumpSLD.gameObject.SetActive(false);
	}
}
