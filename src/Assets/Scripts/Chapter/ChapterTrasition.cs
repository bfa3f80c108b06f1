/*
 * Keeps a chapter transition animation alive across scene loads. On its "ChangeLevel" trigger it
 * loads the next main-line scene and disables the current UI camera. On "animEnd" it destroys
 * itself and re-enables that camera.
 */
using SmoothMoves;
using UnityEngine;

/// <summary>
/// 章节转场动画(逐渐进入下一场景)
/// </summary>
public class ChapterTrasition : MonoBehaviour
{
    //章节转场动画
    public BoneAnimation animChapterTrasition;
	
	private void Awake ()
	{
		animChapterTrasition.RegisterUserTriggerDelegate (ChapterTrasitionAnimDel);
		// Needed because the "animEnd" trigger arrives after the scene change that "ChangeLevel"
		// starts.
		DontDestroyOnLoad(gameObject);
	}

	private void ChapterTrasitionAnimDel (UserTriggerEvent evt)
	{
        if (evt.tag == "ChangeLevel")
        {
            SceneManager.Instance.LoadMainLineNextScene(false);
            // Switches off the current UI camera while the new scene loads, until "animEnd"
            // switches it back on.
            UICamera.currentCamera.enabled = false;
        }
        else if (evt.tag == "animEnd")
        {
            Destroy(gameObject);
            UICamera.currentCamera.enabled = true;
        }
	}
}
