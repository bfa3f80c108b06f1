/*
 * Runs the opening scene of the first chapter. It grows the background, plays the chapter title
 * and then steps the main ShanAnim through four word stages (Shan, Shi, Ri, Yue) and a closing
 * stage. At each stage a trigger on ShanAnim pauses it and shows narration. The narration's
 * callback adds a click collider. A click plays the card animation and starts the collect
 * narration. A second click on the card lets the card finish. ShanAnim resumes once both the
 * narration and the card animation are done. The last stage's narration callback loads the next
 * scene.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;

/// <summary>
/// Click handling relies on this object having a BoxCollider2D. A stage callback adds one, and
/// OnMouseDown destroys it, so only one click is taken per stage.
/// </summary>
public class Shan : MonoBehaviour
{
	public SmoothMoves.BoneAnimation ShanAnim;
	public SmoothMoves.BoneAnimation ChapterTitleAnim;
    /// <summary>
    /// Created in Awake from a prefab rather than assigned in the inspector; each stage reuses it
    /// for the card animation.
    /// </summary>
    private SmoothMoves.BoneAnimation CollectionAnim;

	public Transform ShiZi;

    /// <summary>
    /// Set by the stage callbacks once narration ends. They are cleared only when the card
    /// animation fires CollectDone, so they stay true through the card click.
    /// </summary>
    private bool CanPressShan = false;
    private bool CanPressShi = false;
    private bool CanPressRi = false;
    private bool CanPressYue = false;

    /// <summary>
    /// Set at CollectDone. Together with the matching isPlay flag, this decides when ShanAnim may
    /// resume.
    /// </summary>
    private bool isCollectShan = false;
    private bool isCollectShi = false;
    private bool isCollectRi = false;
    private bool isCollectYue = false;

    /// <summary>
    /// Set when the collect narration coroutine finishes. ShanAnim resumes only after both this and
    /// the matching isCollect flag are true, whichever comes second.
    /// </summary>
    private bool isPlayShanDone = false;
    private bool isPlayShiDone = false;
    private bool isPlayRiDone = false;
    private bool isPlayYueDone = false;

    /// <summary>
    /// True only while the card is paused at ShowDone waiting for its click.
    /// </summary>
    private bool CanCollection = false;

    float LastAngle = 0;
    /// <summary>
    /// Makes sound29 play only on the first ShanCallBack.
    /// </summary>
    bool onlyOne = false;

    float mFactor;
    float mDistance = 90;

    private void Awake()
    {
        // The scene must contain Content/ShanAnimation/Root/background with the children named
        // below. A missing name fails at the next FindChild call.
        GameObject go = transform.FindChild("Content").FindChild("ShanAnimation").FindChild("Root").FindChild("background").gameObject;
        // The second argument differs per object (Stone 1.5, tree 0.1, Shan 0.5), so the
        // background pieces grow in a staggered order.
        go.transform.FindChild("Stone").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 1.5f);
        go.transform.FindChild("tree").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.1f);
        go.transform.FindChild("Shan").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.5f);
        go.transform.FindChild("peach").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.8f);
        go.transform.FindChild("flower").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.9f);
        go.transform.FindChild("flowe2").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 1.0f);
        go.transform.FindChild("smallStone1").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.3f);
        go.transform.FindChild("tree2").gameObject.AddComponent<UIPlayAnimation_Tool>().PlayAnimal(AnimationType.GrowUp_1, 0.1f);

        GameObject goContent = GameObject.Find("Content");
        // The card prefab is instantiated at runtime and parented under the first object named
        // Content, which GameObject.Find returns.
        GameObject go1 = (GameObject)GameObject.Instantiate(Resources.Load<GameObject>("MainLine/Common/Prefabs/CollectionAnimation"));
        go1.transform.parent = goContent.transform;
        this.CollectionAnim = go1.GetComponent<BoneAnimation>();
        CollectionAnim.RegisterUserTriggerDelegate(CollectionAnimDel);

        ShanAnim.RegisterUserTriggerDelegate(ShanAnimationDel);
    }

	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so the title audio begins 0.5
	/// seconds after the title animation.
	/// </summary>
	IEnumerator Start ()
	{
		ChapterTitleAnim.Play();
		ChapterTitleAnim.RegisterUserTriggerDelegate(TitleAnimationDel);

		// Kept hidden until the StartShi trigger places and shows it.
		ShiZi.gameObject.SetActive(false);

		yield return new WaitForSeconds(0.5f);

		MainLineChapterItem.ChapterTitle chapter_title = MainLineChapter.Instance.GetChapterTitleById(PlayerData.curPlayChapterIndex);
        DialogueItem item = DialogueItem.get().GetData(chapter_title.audio);
        CClientApp.get().SoundMgr.play(item.Music, _eSoundLayer.LayerNormal);
	}

    private void TitleAnimationDel(SmoothMoves.UserTriggerEvent evt)
    {
        // When the title finishes moving, the title is turned off and ShanAnim starts one frame
        // later through delayDo.
        if (evt.tag == "MoveEnd")
        {
			StartCoroutine(delayDo());
			ChapterTitleAnim.gameObject.SetActive(false);
        }
    }

	IEnumerator delayDo()
	{
		yield return null;
		ShanAnim.Play();
	}

    /// <summary>
    /// A click first destroys the collider that made it, so repeated clicks within one stage are
    /// ignored.
    /// </summary>
    void OnMouseDown()
    {
        BoxCollider2D col = GetComponent<BoxCollider2D>();
        Destroy(col);

        // Checked before the stage flags, because a CanPress flag is still true during the card
        // click. Without the early return the press branch would restart the card animation.
        if (CanCollection)
        {
            // Resumes the card that ShowDone paused. The title call passes the card bone's
            // position and the value 10.
            CollectionAnim.mAnimationStates[0].speed = 1f;
            CanCollection = false;
            StartCoroutine("PlayAudio", "ClickCard");

            Vector3 pos = CollectionAnim.GetSpriteTransform("Bone").position;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowPropChangeTitle(pos, 10, true);
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            CClientApp.get().PlayCommonMusic("sound79", _eSoundLayer.LayerNormal);
            return;
        }
        // Shan keeps the prefab's default card image; the later stages swap the shanZi texture
        // before playing.
        if (CanPressShan)
        {
            CollectionAnim.mAnimationStates[0].speed = 1f;
            CollectionAnim.gameObject.SetActive(true);

            StartCoroutine("PlayAudio", "CollectShan");
            CollectionAnim.Play("WuKong xin1");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
        }
        else if (CanPressShi)
        {
            ShiZi.gameObject.SetActive(false);
            CollectionAnim.mAnimationStates[0].speed = 1f;
            // The same "WuKong xin1" card animation is reused, with its shanZi image swapped for
            // this stage's image.
            CollectionAnim.SwapTexture("Word_Hui_Image_1", "shanZi", "Word_Hui_Image_1", "shi_01_Zi");
            CollectionAnim.gameObject.SetActive(true);
            StartCoroutine("PlayAudio", "CollectShi");
            CollectionAnim.Play("WuKong xin1");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            GameObject parent = ShanAnim.GetBoneTransform("Stone").gameObject;
            UIMgr.Single().PlayAnimaltion(parent, "Main/Animation/Button");
            this.mPlay = false;
        }
        else if (CanPressRi)
        {
            CollectionAnim.mAnimationStates[0].speed = 1f;
            CollectionAnim.gameObject.SetActive(true);
            CollectionAnim.SwapTexture("Word_Hui_Image_1", "shanZi", "Word_Hui_Image_1", "ri_01_Zi");
            StartCoroutine("PlayAudio", "CollectRi");
            CollectionAnim.Play("WuKong xin1");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            this.mPlay = false;
            GameObject parent = ShanAnim.GetBoneTransform("Ri").gameObject;
            UIMgr.Single().PlayAnimaltion(parent, "Main/Animation/Button");
        }
        else if (CanPressYue)
        {
            CollectionAnim.mAnimationStates[0].speed = 1f;
            CollectionAnim.gameObject.SetActive(true);
            CollectionAnim.SwapTexture("Word_Hui_Image_1", "shanZi", "Word_Hui_Image_1", "yue_01_Zi");
            StartCoroutine("PlayAudio", "CollectYue");
            CollectionAnim.Play("WuKong xin1");
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            this.mPlay = false;
            GameObject parent = ShanAnim.GetBoneTransform("Yue").gameObject;
            UIMgr.Single().PlayAnimaltion(parent, "Main/Animation/Button");
        }
    }

    /// <summary>
    /// Dispatches on the name. The first three checks are independent. After them a name falls into
    /// at most one branch of the Start/Collect chains. Each coroutine is started by string, which
    /// lets it be stopped by name.
    /// </summary>
    IEnumerator PlayAudio(string name)
    {
        if (name == "ClickCard")
        {
            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound16").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }
        if (name == "EffectSound")
        {
            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound09").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }
        if (name == "MoveCard")
        {
            string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
            // playBackValue returns a length that the wait uses, so sound17 starts after sound18
            // ends.
            float time = CClientApp.get().SoundMgr.playBackValue(MusicPath, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(time);

            MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
            CClientApp.get().SoundMgr.play(MusicPath, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.1f);

            CClientApp.get().PlayCommonMusic("sound28", _eSoundLayer.LayerNormal);
        }
        if (name == "StartShan")
        {
            UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            uiSence.showDialog("c01-01", false);
            // The Start branches don't wait. They show non-blocking dialog and hand control to the
            // narration callback, which opens the stage for clicking.
            uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(ShanCallBack);
        }
        else if (name == "CollectShan")
        {
            float time = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            // Example: if sound02 lasts 1.2 seconds, the card is paused at 1.7 seconds. It stays
            // paused for the length that showDialog returns and then resumes.
            yield return new WaitForSeconds(time + 0.5f);
            CollectionAnim.mAnimationStates[0].speed = 0;
            time = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-02", true);
            yield return new WaitForSeconds(time);
            CollectionAnim.mAnimationStates[0].speed = 1;

            // Pairs with the CollectDone handler. Whichever of the two finishes last resumes
            // ShanAnim.
            isPlayShanDone = true;

            if (isCollectShan)
            {
                ShanAnim.mAnimationStates[0].speed = 1;
            }
        }
        if (name == "StartShi")
        {
            UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            uiSence.showDialog("c01-03", false);
            uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(ShiCallBack);
        }
        else if (name == "CollectShi")
        {
            float time = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(time + 0.5f);
            CollectionAnim.mAnimationStates[0].speed = 0;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-04", true);
            // Unlike the Shan stage, the Shi, Ri and Yue stages hold the card for a fixed time (4,
            // 7 and 4 seconds) instead of the returned dialog length.
            yield return new WaitForSeconds(4f);
            CollectionAnim.mAnimationStates[0].speed = 1;

            isPlayShiDone = true;

            if (isCollectShi)
            {
                ShanAnim.mAnimationStates[0].speed = 1;
            }
        }
        else if (name == "StartRi")
        {
            UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            uiSence.showDialog("c01-05", false);
            uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(RiCallBack);
        }
        else if (name == "CollectRi")
        {
            float time = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(time + 0.5f);
            CollectionAnim.mAnimationStates[0].speed = 0;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-06", true);
            yield return new WaitForSeconds(7f);
            CollectionAnim.mAnimationStates[0].speed = 1;

            isPlayRiDone = true;

            if (isCollectRi)
            {
                ShanAnim.mAnimationStates[0].speed = 1;
            }
        }
        else if (name == "StartYue")
        {
            UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            uiSence.showDialog("c01-07", false);
            uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(YueCallBack);
        }
        else if (name == "CollectYue")
        {
            float time = CClientApp.get().PlayCommonMusic("sound02", _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(time + 0.5f);
            CollectionAnim.mAnimationStates[0].speed = 0;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").showDialog("c01-08", true);
            yield return new WaitForSeconds(4f);
            CollectionAnim.mAnimationStates[0].speed = 1;

            isPlayYueDone = true;

            if (isCollectYue)
            {
                ShanAnim.mAnimationStates[0].speed = 1;
            }
        }
        else if(name == "StartComeOut")
        {
            UISence uiSence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            uiSence.showDialog("c01-09", false);
            uiSence.MusicAsideCallBack = new HandleCallBackEventMethod(StartComeOutCallBack); 
        }

    }

    /// <summary>
    /// Narration-end callback for the first stage. It adds a 2.0 by 2.5 collider offset by (0.4,
    /// 0.3) and points the finger at the ShanFinger bone.
    /// </summary>
    private void ShanCallBack()
    {
        BoxCollider2D box2D = gameObject.AddComponent<BoxCollider2D>();
        box2D.size = new Vector2(2.0f, 2.5f);
        box2D.center = new Vector2(0.4f, 0.3f);
        CanPressShan = true;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(ShanAnim.GetBoneTransform("ShanFinger").position);
        if (!onlyOne)
        {
            onlyOne = true;
            CClientApp.get().PlayCommonMusic("sound29", _eSoundLayer.LayerNormal);
        }
    }

    /// <summary>
    /// Each stage callback sizes and offsets its own collider, so the clickable area matches that
    /// stage's target: Shi at (0.3, -0.7), Ri at (0.5, 2), Yue at (0.6, 1.7).
    /// </summary>
    private void ShiCallBack()
    {
        BoxCollider2D box2D = gameObject.AddComponent<BoxCollider2D>();
        box2D.size = new Vector2(2.0f, 2.0f);
        box2D.center = new Vector2(0.3f, -0.7f);
        CanPressShi = true;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(ShanAnim.GetBoneTransform("ShiFinger").position);
    }

    private void RiCallBack()
    {
        BoxCollider2D box2D = gameObject.AddComponent<BoxCollider2D>();
        box2D.size = new Vector2(2.0f, 2.0f);
        box2D.center = new Vector2(0.5f, 2f);
        CanPressRi = true;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(ShanAnim.GetBoneTransform("RiFinger").position);
    }

    /// <summary>
    /// Runs after the c01-09 narration and ends the scene.
    /// </summary>
    private void StartComeOutCallBack()
    {
        SceneManager.Instance.LoadMainLineNextScene(false);
    }

    private void YueCallBack()
    {
        BoxCollider2D box2D = gameObject.AddComponent<BoxCollider2D>();
        box2D.size = new Vector2(2.0f, 2.0f);
        box2D.center = new Vector2(0.6f, 1.7f);
        CanPressYue = true;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(ShanAnim.GetBoneTransform("YueFinger").position);
    }

    /// <summary>
    /// Each Start tag pauses state 0 of ShanAnim. The tag's later steps resume it.
    /// </summary>
    void ShanAnimationDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "StartShan")
        {
            ShanAnim.mAnimationStates[0].speed = 0;
            StartCoroutine("PlayAudio", "StartShan");

            PlayAlphaAnimation("ShanFinger", ShanAnim);
        }

        if (evt.tag == "StartShi")
        {
            ShanAnim.mAnimationStates[0].speed = 0;

            // Places and shows the extra sprite that the Shi click hides again.
            ShiZi.transform.localPosition = new Vector3(0.1f, -2.0f, 0);
            ShiZi.transform.localScale = new Vector3(0.5739484f, 0.573948f, 0);
            ShiZi.gameObject.SetActive(true);

            StartCoroutine("PlayAudio", "StartShi");

            ShanAnim.SetBoneColor("ShiShader", new Color(255, 255, 0, 255), 1.0f);

            PlayAlphaAnimation("ShiFinger", ShanAnim);
        }

        if (evt.tag == "StartRi")
        {
            ShanAnim.mAnimationStates[0].speed = 0;

            StartCoroutine("PlayAudio", "StartRi");

            ShanAnim.SetBoneColor("RiShader", new Color(255, 255, 0, 255), 1.0f);

            PlayAlphaAnimation("RiFinger", ShanAnim);
        }

        if (evt.tag == "StartYue")
        {
            ShanAnim.mAnimationStates[0].speed = 0;

            StartCoroutine("PlayAudio", "StartYue");

            ShanAnim.SetBoneColor("YueShader", new Color(255, 255, 0, 255), 1.0f);

            PlayAlphaAnimation("YueFinger", ShanAnim);
        }
        if (evt.tag == "StartComeOut")
        {
            ShanAnim.mAnimationStates[0].speed = 0;
            StartCoroutine("PlayAudio", "StartComeOut");
        }
    }

    /// <summary>
    /// Plays sound25 and then sound26, waiting for the returned length of the first.
    /// </summary>
    IEnumerator WuKongSpeak()
    {
        string MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound25").Music;
        float time = CClientApp.get().SoundMgr.playBackValue(MusicPath, _eSoundLayer.LayerNormal);
        yield return new WaitForSeconds(time);

        MusicPath = CClientApp.get().GameDataManager.GetCommomSound("sound26").Music;
        time = CClientApp.get().SoundMgr.playBackValue(MusicPath, _eSoundLayer.LayerNormal);
    }

    void CollectionAnimDel(SmoothMoves.UserTriggerEvent evt)
    {
        if (evt.tag == "wukongSpeak")
        {
            // Stopping by name before starting restarts the sequence, so repeated wukongSpeak
            // triggers never overlap.
            StopCoroutine("WuKongSpeak");
            StartCoroutine("WuKongSpeak");
        }
        if (evt.tag == "EffectSound")
        {
            StartCoroutine("PlayAudio", "EffectSound");
        }

        if (evt.tag == "MoveCard")
        {
            StartCoroutine("PlayAudio", "MoveCard");
        }

        // Pauses the card and adds a larger 3.0 by 4.8 collider at (2.6, 0), turning the card into
        // the next click target.
        if (evt.tag == "ShowDone")
        {
            CollectionAnim.mAnimationStates[0].speed = 0;

            BoxCollider2D box2D = gameObject.AddComponent<BoxCollider2D>();
            box2D.size = new Vector2(3.0f, 4.8f);
            box2D.center = new Vector2(2.6f, 0.0f);
            CanCollection = true;

            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(CollectionAnim.GetBoneTransform("CardFinger").position);
            PlayAlphaAnimation("CardFinger", CollectionAnim);
        }

        // Clears the current stage flag and marks it collected. ShanAnim resumes here only if the
        // collect narration already finished.
        if (evt.tag == "CollectDone")
        {
            CollectionAnim.mAnimationStates[0].speed = 0;
            if (CanPressShan)
            {
                CanPressShan = false;
                isCollectShan = true;
                if (isPlayShanDone)
                {
                    ShanAnim.mAnimationStates[0].speed = 1;
                }
            }
            if (CanPressShi)
            {
                CanPressShi = false;
                isCollectShi = true;

                if (isPlayShiDone)
                {
                    ShanAnim.mAnimationStates[0].speed = 1;
                }
            }
            else if (CanPressRi)
            {
                CanPressRi = false;
                isCollectRi = true;
                if (isPlayRiDone)
                {
                    ShanAnim.mAnimationStates[0].speed = 1;
                }
            }
            else if (CanPressYue)
            {
                CanPressYue = false;
                isCollectYue = true;
                if (isPlayYueDone)
                {
                    ShanAnim.mAnimationStates[0].speed = 1;
                }
            }
        }
    }

    string shaderName = string.Empty;
    float intervalTime = 1.0f;
    float startTime = 0.0f;
    bool mPlay = false;
    bool isZoom = true;
    /// <summary>
    /// Records the bone name, resets startTime and shows the clickable effect at the bone's world
    /// position.
    /// </summary>
    void PlayAlphaAnimation(string BoneName, SmoothMoves.BoneAnimation boneAnimation)
    {
        shaderName = BoneName;
        startTime = 0.0f;
        Vector3 pos = boneAnimation.GetBoneTransform(BoneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
    }

    void FixedUpdate()
    {
    }

    private void OnDestroy()
    {
        StopCoroutine("SoundPlayMgr.PlayClickCardMusic");
    }
}
