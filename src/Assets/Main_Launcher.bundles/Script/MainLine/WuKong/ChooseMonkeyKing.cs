/*
 * Drives a scripted scene in which a bone animation pauses at tagged frames for narrated dialog,
 * then lets the player tap twice to reveal and collect a card. Trigger tags from the main
 * animation and from a second animation built at runtime both lead into PlayAudio. PlayAudio plays
 * sounds or opens a UISence dialog whose MusicAsideCallBack resumes the paused animation. Taps
 * depend on a BoxCollider2D that is added when a tap is expected and destroyed on the tap.
 * IsCollectShui and CanCollection choose which step that tap performs.
 */
using System.Collections;
using UnityEngine;
using SmoothMoves;

public class ChooseMonkeyKing : MonoBehaviour {
    public BoneAnimation ChooseMonkeyKingAnim;
    /// <summary>
    /// Built in Awake from a prefab rather than assigned in the Inspector. It is hidden in Start,
    /// shown by the first tap and destroyed on its CollectDone trigger.
    /// </summary>
    private BoneAnimation CollectionAnim;
    /// <summary>
    /// Shown while CollectionAnim plays and hidden again on CollectDone.
    /// </summary>
    public Transform Mask;
    /// <summary>
    /// Set once the WordShui narration ends; it enables the first tap, which starts CollectionAnim.
    /// </summary>
    private bool IsCollectShui = false;
    /// <summary>
    /// Set on the ShowDone trigger and checked before IsCollectShui, so once true every later tap
    /// takes the collect branch.
    /// </summary>
    private bool CanCollection = false;
    public delegate void CaptionCallBack();

    private void Awake() {
        ChooseMonkeyKingAnim.RegisterUserTriggerDelegate(ChooseMonkeyKingDel);

        // Looks the parent up by name, so a GameObject called ChooseMonkeyKing must exist when
        // Awake runs; the new instance is parented to it.
        GameObject chooseParent = GameObject.Find("ChooseMonkeyKing");

        GameObject CollectionPrefab = (GameObject)Instantiate(Resources.Load<GameObject>("MainLine/Common/Prefabs/CollectionAnimation"));
        CollectionPrefab.transform.parent = chooseParent.transform;
        CollectionAnim = CollectionPrefab.GetComponent<BoneAnimation>();
        // Registered in Awake, before Start deactivates the object, so its triggers reach
        // CollectionAnimDel once the object is shown.
        CollectionAnim.RegisterUserTriggerDelegate(CollectionAnimDel);
    }

    void Start() {
        CollectionAnim.gameObject.SetActive(false);
    }

    void Update() {
        
    }

    private void DialogueCallBack() {
        // Resumes the main animation after a narration. It is the MusicAsideCallBack for the
        // Caption tags, which set speed to 0 before the dialog opened.
        ChooseMonkeyKingAnim.mAnimationStates[0].speed = 1f;
    }

    private void ShuiCallBack() {
        // OnMouseDown needs a collider to fire, so adding one here is what makes the scene
        // clickable for the first tap.
        BoxCollider2D b = gameObject.AddComponent<BoxCollider2D>();
        b.size = new Vector2(2, 5);
        b.center = new Vector2(0.2f, 0);
        IsCollectShui = true;
        // The finger hint and click effect go to the world position of the WaterFinger bone, so
        // they match the animated pose at this moment.
        Vector3 mWordPos = ChooseMonkeyKingAnim.GetBoneTransform("WaterFinger").position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(mWordPos);
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(mWordPos);
    }

    /// <summary>
    /// The names differ, so each call matches at most one branch: it plays a sound, shows a
    /// narrated dialog, or runs a timed sequence. The 0.5 s waits after the simple sounds only
    /// delay the end of this coroutine.
    /// </summary>
    private IEnumerator PlayAudio(string name) {
        Debug.Log("----------------------- " + name);
        if (name == "ClickCard") {
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound16").Music, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }

        if (name == "EffectSound") {
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound09").Music, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }

        if (name == "Shout") {
            string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound19").Music;
            CClientApp.get().SoundMgr.play(musicPath, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }

        if (name == "MoveCard") {
            string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
            // playBackValue returns a time used as the wait, so sound17 starts after sound18 has
            // played for that long.
            float time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
            yield return new WaitForSeconds(time);
            musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
            CClientApp.get().SoundMgr.play(musicPath, _eSoundLayer.LayerNormal);
        }

        // The Caption dialogs differ only in key, and each resumes the main animation through
        // DialogueCallBack. WordShui instead arms the first tap through ShuiCallBack and leaves
        // the main animation paused.
        if (name == "Caption1") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-19", false);
            sence.MusicAsideCallBack = DialogueCallBack;
        } else if (name == "Caption2") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-22", false);
            sence.MusicAsideCallBack = DialogueCallBack;
        } else if (name == "Caption3") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-36", false);
            sence.MusicAsideCallBack = DialogueCallBack;
        } else if (name == "Caption4") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-23", false);
            sence.MusicAsideCallBack = DialogueCallBack;
        } else if (name == "WordShui") {
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-20", false);
            sence.MusicAsideCallBack = ShuiCallBack;
        }

        if (name == "ShuiZi") {
            float time = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            // Waits the returned length of sound02 plus 0.5 s, then freezes CollectionAnim until
            // dialog c01-21 finishes and ShuiZi2CallBack restarts it.
            yield return new WaitForSeconds(time + 0.5f);
            CollectionAnim.mAnimationStates[0].speed = 0f;
            UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            sence.showDialog("c01-21", true);
            sence.MusicAsideCallBack = ShuiZi2CallBack;
        }
    }

    private void ShuiZi2CallBack() {
        CollectionAnim.mAnimationStates[0].speed = 1f;
    }

    private void OnMouseDown() {
        // Removing the collider first means each added collider serves at most one tap until the
        // next one is added.
        BoxCollider2D b = GetComponent<BoxCollider2D>();
        if (b != null) {
            Destroy(b);
        }

        // Second tap: resumes CollectionAnim, paused on ShowDone, so it plays on toward
        // CollectDone.
        if (CanCollection) {
            CollectionAnim.mAnimationStates[0].speed = 1f;
            StartCoroutine("PlayAudio", "ClickCard");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            CClientApp.get().PlayCommonMusic("sound28", _eSoundLayer.LayerNormal);
            CClientApp.get().PlayCommonMusic("sound79", _eSoundLayer.LayerNormal);
        } else if (IsCollectShui) {
            string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound01").Music;
            CClientApp.get().SoundMgr.play(musicPath, _eSoundLayer.LayerNormal);
            CollectionAnim.gameObject.SetActive(true);
            Mask.gameObject.SetActive(true);
            CollectionAnim.SwapTexture("Word_Hui_Image_1", "shanZi", "Word_Hui_Image_1", "shui_01_Zi");
            CollectionAnim.Play("WuKong xin1");
            StartCoroutine("PlayAudio", "ShuiZi");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
        }
    }

    /// <summary>
    /// Each Caption or WordShui tag freezes the main animation at its frame and hands the tag to
    /// PlayAudio. The animation stays frozen until a dialog callback or CollectDone sets speed back
    /// to 1.
    /// </summary>
    void ChooseMonkeyKingDel(UserTriggerEvent evt) {
        if (evt.tag == "Caption1") {
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 0f;
            StartCoroutine("PlayAudio", "Caption1");
        }

        if (evt.tag == "Caption2") {
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 0f;
            StartCoroutine("PlayAudio", "Caption2");
        }

        if (evt.tag == "Caption3") {
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 0f;
            StartCoroutine("PlayAudio", "Caption3");
        }
        
        if (evt.tag == "Caption4") {
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 0f;
            StartCoroutine("PlayAudio", "Caption4");
        }

        if (evt.tag == "WordShui") {
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 0;
            StartCoroutine("PlayAudio", "WordShui");
        }

        if (evt.tag == "StartShakeCamera") {
            ScreenShake shake = GameObject.Find("Main Camera").GetComponent<ScreenShake>();
        }

        if (evt.tag == "EndShakeCamera") {
            ScreenShake shake = GameObject.Find("Main Camera").GetComponent<ScreenShake>();
        }

        // Final tag: spawns the chapter transition prefab.
        if (evt.tag == "ChooseMonkeyKingDone") {
            Instantiate(ResourceManager.Instance.LoadResouce<GameObject>("MainLine/Common/Prefabs/ChapterTrasition"));
        }
    }

    /// <summary>
    /// Plays sound25, waits for the length playBackValue returns, then plays sound26.
    /// </summary>
    IEnumerator WuKongSpeak() {
        string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound25").Music;
        float time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
        yield return new WaitForSeconds(time);
        musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound26").Music;
        time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
    }

    void CollectionAnimDel(UserTriggerEvent evt) {
        if (evt.tag == "wukongSpeak") {
            // Started by string name so StopCoroutine can cancel a running WuKongSpeak first.
            // Repeated wukongSpeak triggers restart the pair of sounds rather than overlap.
            StopCoroutine("WuKongSpeak");
            StartCoroutine("WuKongSpeak");
        }

        if (evt.tag == "EffectSound") {
            StartCoroutine("PlayAudio", "EffectSound");
        }

        if (evt.tag == "Shout") {
            StartCoroutine("PlayAudio", "Shout");
        }

        if (evt.tag == "MoveCard") {
            StartCoroutine("PlayAudio", "MoveCard");
        }

        // Freezes CollectionAnim on the shown card and adds a wider, offset collider for the
        // second tap. The hints are placed at the CardFinger bone.
        if (evt.tag == "ShowDone") {
            CollectionAnim.mAnimationStates[0].speed = 0f;
            BoxCollider2D b = gameObject.AddComponent<BoxCollider2D>();
            b.size = new Vector2(3f, 4.8f);
            b.center = new Vector2(2.2f, 0.04f);

            CanCollection = true;
            Vector3 mWordPos = CollectionAnim.GetBoneTransform("CardFinger").position;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(mWordPos);
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(mWordPos);
        }

        // Destroys the runtime-created animation and hands control back to the main animation,
        // which has stayed at speed 0 since the WordShui tag.
        if (evt.tag == "CollectDone") {
            Destroy(CollectionAnim.gameObject);
            Mask.gameObject.SetActive(false);
            ChooseMonkeyKingAnim.mAnimationStates[0].speed = 1f;
        }
    }
}
