/*
 * Handles a click on a word or audio button. The object named "Audio" tells the manager to repeat;
 * any other object sends its MusicWordEnum value as an int for comparison and shakes its parent.
 * Every click also plays the common sound "sound06".
 */
using UnityEngine;

public class ClickWord : MonoBehaviour
{
    public MusicWordEnum iCurIndex;
    private Animation anim;
    public GameObject manager;

    private void OnMouseDown()
    {

        if (name == "Audio")
        {
            // SendMessage with default options logs an error if the manager has no method of that
            // name.
            manager.SendMessage("Repeat");
        }
        else
        {

            manager.SendMessage("CompareRand", (int)iCurIndex);
            playAnimation();
        }

        string name6 = CClientApp.get().GameDataManager.GetCommomSound("sound06").Music;
        CClientApp.get().SoundMgr.play(name6);

    }

    private void playAnimation()
    {
        // The Animation is added to the parent on the first click and found by GetComponent on
        // later clicks, so the RoleShake clip is loaded only once per parent.
        anim = transform.parent.gameObject.GetComponent<Animation>();
        if (null == anim)
        {
            string name = "RoleShake";
            string path = "Main/Animation/" + name;
            AnimationClip check = Resources.Load(path) as AnimationClip;
            anim = transform.parent.gameObject.AddComponent<Animation>();
            anim.AddClip(check, name);
            anim.clip = check;
        }
        anim.Play();

        string name5 = CClientApp.get().GameDataManager.GetCommomSound("sound15").Music;
        CClientApp.get().SoundMgr.play(name5);
    }
}
