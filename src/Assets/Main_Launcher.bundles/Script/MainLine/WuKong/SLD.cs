/*
 * Plays a scripted sequence of bone animations that share one trigger handler, SLDDel. SLDDel
 * swaps active stage objects, pauses the outside animation for dialogs and loads the next scene at
 * the end. Start plays sound07 and the entry animation. Stage-done tags hide one stage and show
 * the next, while Caption and StartFX tags freeze OutsideSLDAnim until DialogueCallBack restores
 * its speed.
 */
using System.Collections;
using UnityEngine;
using SmoothMoves;

public class SLD : MonoBehaviour
{
    public BoneAnimation EnterSLDAnim;
    public BoneAnimation InsideSLDAnim;
    public BoneAnimation OutsideSLDAnim;
    public BoneAnimation CelebrationAnim;
    public Transform InsideSLD;
    public Transform OutsideSLD;
    public Transform Celebration;
    public Animator HaoyeAnim;

    private void Awake() {
        // All four animations report to the same handler, so a tag acts the same whichever
        // animation fires it.
        EnterSLDAnim.RegisterUserTriggerDelegate(SLDDel);
        InsideSLDAnim.RegisterUserTriggerDelegate(SLDDel);
        OutsideSLDAnim.RegisterUserTriggerDelegate(SLDDel);
        CelebrationAnim.RegisterUserTriggerDelegate(SLDDel);
    }

    void Start() {
        string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound07").Music;
        CClientApp.get().SoundMgr.play(musicPath, _eSoundLayer.LayerNormal);
        EnterSLDAnim.Play(0);
        EnterSLDAnim.mAnimationStates[0].speed = 1f;
    }

    void Update() {
    }

    private void DialogueCallBack() {
        OutsideSLDAnim.mAnimationStates[0].speed = 1f;
    }

    /// <summary>
    /// Opens one dialog per name. The Caption branch sets the UIDialogue callback to
    /// DialogueCallBack and also shows c01-25 in UISence. The single yield lets the method run as a
    /// coroutine.
    /// </summary>
    private IEnumerator PlayAudio(string name) {
        if (name == "wa") {
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-24",false);
        } else if (name == "Caption") {
            UIDialogue ui_dialogue = UIMgr.Single().CreateOrGetUI<UIDialogue>(ClientGlobalData.UIPrefabPath + "Chapter1/UIDialogue");
            ui_dialogue.callback = DialogueCallBack;
            ui_dialogue.HappyMonkeySay(DialogueItem.get().GetData("c01-25").Content, 5f);
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-25", true);
        } else if (name == "HaoYe") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-26", false);
            sence.MusicAsideCallBack = DialogueCallBack;
        } else if (name == "NewMonkeyKing") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-27", false);
            sence.MusicAsideCallBack = musicCallBack;
        }
        yield return null;
    }

    private void musicCallBack() {
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-28", false);
    }

    void SLDDel(UserTriggerEvent evt) {
        // Stage hand-off: the inside stage is activated before the entry object is hidden, and the
        // wa dialog opens without pausing anything.
        if (evt.tag == "EnterSLDDone") {
            InsideSLD.gameObject.SetActive(true);
            EnterSLDAnim.gameObject.SetActive(false);
            StartCoroutine("PlayAudio", "wa");
        }

        if (evt.tag == "InsideSLDDone") {
            InsideSLD.gameObject.SetActive(false);
            OutsideSLD.gameObject.SetActive(true);
        }

        // Stops the outside animation before requesting the next main-line scene.
        if (evt.tag == "OutsideSLDDone") {
            OutsideSLDAnim.Stop();
            SceneManager.Instance.LoadMainLineNextScene(false);
        }

        if (evt.tag == "Caption") {
            OutsideSLDAnim.mAnimationStates[0].speed = 0f;
            StartCoroutine("PlayAudio", "Caption");
        }

        // Pauses the outside animation, shows the HaoyeAnim object and opens dialog c01-26, whose
        // callback resumes playback.
        if (evt.tag == "StartFX") {
            OutsideSLDAnim.mAnimationStates[0].speed = 0f;
            HaoyeAnim.gameObject.SetActive(true);
            StartCoroutine("PlayAudio", "HaoYe");
        }
    }
}
