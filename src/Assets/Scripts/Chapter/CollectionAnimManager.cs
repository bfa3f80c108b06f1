/*
 * Drives a card-collection bone animation and its on-screen word label. Start sets the static
 * Instance, forces type to SunYuKong, runs the InheritStart hook, then creates a hidden label and
 * the animation prefab under this object. PlayCard fills the card and plays the clip whose index
 * is (int)type. A "ShowDone" trigger freezes the clip at speed 0, adds a collider and enables
 * collection. A click then resumes the clip at speed 1, and "CollectDone" freezes it again and
 * calls the CollectDone hook. The per-type handlers use fixed clip indices 0, 1 and 2.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;
using System.Collections.Generic;
using System;

public class CollectionAnimManager : MonoBehaviour
{
    /// <summary>
    /// Set by the most recently started instance and cleared by Destroy.
    /// </summary>
    public static CollectionAnimManager Instance = null;

    /// <summary>
    /// Cast to int, it indexes mAnimationStates in PlayCard, OnMouseDown and StopCurMusicValue. It
    /// also selects the trigger handler in CollectionAnimDel.
    /// </summary>
    public CollectionAnimType type;

    //收卡动画
    private BoneAnimation CollectionAnim;

   

    //能点击
    private bool CanCollection;

    //UiLabel
    private UnityEngine.Object lable;
    /// <summary>
    /// One label reused across PlayCard calls; it stays inactive until a card is played.
    /// </summary>
    private UILabel uiLabel;

    /// <summary>
    /// The prefab's own font, kept so PlayCard can restore it after a special-font card.
    /// </summary>
    private Font mFont;
    /// <summary>
    /// Hook for subclasses, run in Start after type is set to SunYuKong and before the label and
    /// animation exist.
    /// </summary>
    public virtual void InheritStart()
    {

    }
    /// <summary>
    /// Hook for subclasses, run on a click that comes while collection is not enabled.
    /// </summary>
    public virtual void InheritOnMouseDown()
    {

    }
    void Start()
    {
        Instance = this;
        type = CollectionAnimType.SunYuKong;
        InheritStart();

		lable = Resources.Load("GUI/Prefabs/WordLabel");
		if (uiLabel == null)
		{
			// Instantiated once and hidden; PlayCard later reparents it and shows it.
			uiLabel = ((GameObject)Instantiate(lable)).GetComponent<UILabel>();
        }
		uiLabel.gameObject.SetActive(false);

        mFont = uiLabel.trueTypeFont;

        GameObject content = GameObject.Find("Content");


        UnityEngine.Object collectionAnimPre = Resources.Load<GameObject>("MainLine/Common/Prefabs/CollectionAnimation") as UnityEngine.Object;
        GameObject collectionAnim = (GameObject)Instantiate(collectionAnimPre);

        // Parenting under this object lets the animation move with it and keeps this class as the
        // owner that Destroy cleans up.
        collectionAnim.transform.parent = transform;

        CollectionAnim = collectionAnim.GetComponent<BoneAnimation>();

        CollectionAnim.RegisterUserTriggerDelegate(CollectionAnimDel);
        if (CollectionAnim == null)
        {
            Debug.LogError("CollectionAnim == null ");
        }

        collectionAnimPre = null;

        UITools.ReleaseMemory();
    }

    /// <summary>
    /// Hook for subclasses, called after the "CollectDone" trigger has frozen the clip.
    /// </summary>
    public virtual void CollectDone()
    {

    }
    public void OnMouseDown()
    {
        UISence sence = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
        sence.HideFinger();

        // CanCollection is true only between a "ShowDone" trigger and the first click after it.
        // Resuming the clip at speed 1 lets the animation carry on into the collection part.
        if (CanCollection)
        {

            int index = (int)type;
            CollectionAnim.mAnimationStates[index].speed = 1;
            CanCollection = false;

            // The floating title appears at the world position of the "Bone" sprite.
            Vector3 v = CollectionAnim.GetSpriteTransform("Bone").position;
            UISence us = UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            us.ShowPropChangeTitle(v, 10);

            //隐藏手指
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
            CanCollection = false;

            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound16").Music);  //之前是是存放在soundMgr里的，现在改为播放公共语音。
            CClientApp.get().PlayCommonMusic("sound79");
        }
        else
        {
            // Clicks that come before "ShowDone" or after a collection go to the subclass hook
            // with only the common click sound.
            InheritOnMouseDown();
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound16").Music);
        }

        // Removing the collider after any click allows one click per "ShowDone"; the next
        // "ShowDone" adds a new collider.
        BoxCollider2D bc = gameObject.GetComponent<BoxCollider2D>();
        UnityEngine.Object.Destroy(bc);

    }



    /// <param name="curWordSpriteName">bone 的Sprite  精灵图片</param>
    /// <param name="curWordDesSpriteName">界面 lable 上面的 精灵描述</param>
    public void PlayCard(string curWordSpriteName, string curWordDesSpriteName, string atlasName= "Word_Hui_Image_1")
    {
        // Clip index used to play and resume this card, tied to the current type.
        int index = (int)type;

        if (CollectionAnim == null)
        {
            Debug.LogError("CollectionAnim == null " + index);
        }
        CollectionAnim.mAnimationStates[index].speed = 1;
        Debug.Log(atlasName+" "+curWordSpriteName);

        // A null or empty atlas name falls back to "Word_Hui_Image_1".
        if (atlasName == null || atlasName==string.Empty)
        {
             atlasName= "Word_Hui_Image_1";
        }

        // The label shows only the first character of the card item's name; for a name "AB" it
        // shows "A", and with no matching item it shows an empty string.
        WordCardItem curItem = ZiCard.Instance.GetZiCardInfoByWordSpriteName(curWordSpriteName);
        string newAtlasName = string.Empty;


        if (curItem != null) 
        {
            newAtlasName = curItem.name[0] + "";
        }


        uiLabel.gameObject.SetActive(true);
        // The label is moved under ClientRoot and follows the "zi" sprite, rotation included. The
        // sprite itself is hidden so the label takes its place.
        uiLabel.transform.parent = ClientRoot.get().transform;
        uiLabel.transform.localScale = Vector3.one;

        uiLabel.GetComponent<FollowTarge>().target = CollectionAnim.GetSpriteTransform("zi").transform;
        uiLabel.GetComponent<FollowTarge>().IsRotate = true;

        CollectionAnim.GetSpriteTransform("zi").gameObject.SetActive(false);

        //猪的猪鼻子应该展示真实情况，所以用了特殊字体

        if(curItem != null && (curItem.ID=="Zi_9_2" || curItem.ID=="Zi_31_1" || curItem.ID=="Zi_81_4" || curItem.ID=="Zi_32_6"
            || curItem.ID == "Zi_93_3" || curItem.ID == "Zi_85_4"))
        {
            uiLabel.trueTypeFont = ClientRoot.get().font;
        }
        else
        {
            uiLabel.trueTypeFont = mFont;
        }
        uiLabel.text = newAtlasName;

        uiLabel.fontSize = 100;

        string newCardImage = "newCard";
        // Card back by chapter: 1–19 "newCard", 20–39 "ssZiCard", 40–59 "bjZiCard", 60–79
        // "wkZiCard" and 80–99 "tsZiCard". For example, chapter 45 uses "bjZiCard"; chapter 0 or
        // 100 and above keep "newCard".
        if (PlayerData.curPlayChapterIndex >= 1 && PlayerData.curPlayChapterIndex < 20)
        {
            newCardImage = "newCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 20 && PlayerData.curPlayChapterIndex < 40)
        {
            newCardImage = "ssZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 40 && PlayerData.curPlayChapterIndex < 60)
        {
            newCardImage = "bjZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 60 && PlayerData.curPlayChapterIndex < 80)
        {
            newCardImage = "wkZiCard";
        }
        else if (PlayerData.curPlayChapterIndex >= 80 && PlayerData.curPlayChapterIndex < 100)
        {
            newCardImage = "tsZiCard";
        }
        // Replaces the default "newCard" texture on the card back with the image chosen above.
        CollectionAnim.SwapTexture("CardBack", "newCard", "CardBack", newCardImage);

        CollectionAnim.gameObject.SetActive(true);
        CollectionAnim.Play(index);
    }

    // 用于切换动画速度  到 0 
    public void StopCurMusicValue(float value)
    {
        // Sets the current type's clip speed; 0 pauses the animation and 1 resumes it.
        CollectionAnim.mAnimationStates[(int)type].speed = value;
    }


    /// <summary>
    /// The collider added here is the one OnMouseDown removes after a click.
    /// </summary>
    public void CreateCollider(float centerX, float centerY, float sizeX, float sizeY)
    {
        BoxCollider2D box = this.gameObject.AddComponent<BoxCollider2D>();
        box.size = new Vector2(sizeX, sizeY);
        box.center = new Vector2(centerX, centerY);
    }

    private void CollectionAnimDel(UserTriggerEvent evt)
    {
        // Type value 0 goes to the SunYuKong handler, the two PangHouzi types to their handlers;
        // any other type ignores all triggers.
        if ((int)type == 0)
        {
            SunYuKong(evt);
        }
        else if (type == CollectionAnimType.PangHouzi)
        {
            FatMonkey(evt);
        }
        else if (type == CollectionAnimType.PangHouZi2)
        {
            FatMonkey2(evt);
        }
            
    }


    /// <summary>
    /// 2号
    /// </summary>
    /// <param name="evt"></param>
    private void FatMonkey(UserTriggerEvent evt)
    {
        if (evt.tag == "EffectSound")
        {
            //将方块移动到桌上时播放的声音  PlayCardUpMusic
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound09").Music);
        }

        if (evt.tag == "Shout")
        {
            //  2_1  呱啦、呱啦、呱啦吃着吃着，面前的格子都不见了！糟了，吃完了！
            string musicName = CClientApp.get().GameDataManager.GetCommomSound("sound19").Music;
            CClientApp.get().SoundMgr.play(musicName);
        }

        if (evt.tag == "MoveCard")
        {
            // Stopping by name first means a second "MoveCard" restarts the two-sound sequence
            // instead of running two copies side by side.
            StopCoroutine("PlayFatMoneyEatCardMusic");
            StartCoroutine("PlayFatMoneyEatCardMusic");
        }

        if (evt.tag == "ShowDone")
        {
            // Freezes clip 1 at the point where the card is shown, until a click resumes it.
            CollectionAnim.mAnimationStates[1].speed = 0;

            // Click area for this type: 8 by 12 units, centred at (3.46, 2.5) in local space.
            BoxCollider2D box = this.gameObject.AddComponent<BoxCollider2D>();
            box.size = new Vector2(8, 12);
            box.center = new Vector2(3.46f, 2.5f);
            CanCollection = true;

            // The finger hint is shown only in chapter 1; the click effect is shown in every
            // chapter.
            if (PlayerData.curPlayChapterIndex == 1)
            {
                UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(CollectionAnim.GetBoneTransform("CardFinger").position);
                PlayAlphaAnimation("CardFinger", CollectionAnim);

            }
            else
            {
                PlayAlphaAnimation("CardFinger", CollectionAnim); 
            }
        }



        if (evt.tag == "CollectDone")
        {
            CollectionAnim.mAnimationStates[1].speed = 0;
            CollectDone();
        }
    }


    /// <summary>
    /// 3号 动画,
    /// </summary>
    /// <param name="evt"></param>
    private void FatMonkey2(UserTriggerEvent evt)
    {
        Debug.Log(evt.tag);

        if (evt.tag == "EffectSound")
        {
            //将方块移动到桌上时播放的声音  PlayCardUpMusic
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound09").Music);
        }

        if (evt.tag == "Shout")
        {
            string musicName = CClientApp.get().GameDataManager.GetCommomSound("sound19").Music;
            CClientApp.get().SoundMgr.play(musicName);

        }
        if (evt.tag == "MoveCard")
        {
            StopCoroutine("PlayFatMoneyEatCardMusic");
            StartCoroutine("PlayFatMoneyEatCardMusic");

        }

        if (evt.tag == "ShowDone")
        {
            // Freezes clip 2 at the card-shown point; this type uses a smaller 3 by 4.8 click
            // area.
            CollectionAnim.mAnimationStates[2].speed = 0;

            BoxCollider2D box = this.gameObject.AddComponent<BoxCollider2D>();
            box.size = new Vector2(3, 4.8f);
            box.center = new Vector2(2.2f, 0.04f);
            CanCollection = true;

            Vector3 v = CollectionAnim.GetBoneTransform("CardFinger").position;

            // Unlike the other handlers, this type shows both the click effect and the finger in
            // every chapter.
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(v);

            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(v);

        }

        if (evt.tag == "CollectDone")
        {
            CollectionAnim.mAnimationStates[2].speed = 0;
            CollectDone();

            // Only this handler hides the word label when collection ends.
            uiLabel.gameObject.SetActive(false);
        }
    }

    private IEnumerator PlayFatMoneyEatCardMusic()
    {
        string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
        // playBackValue returns the clip's length, so the second sound starts when the first one
        // ends.
        float time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
        yield return new WaitForSeconds(time);
        musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
        float times = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
    }


    private IEnumerator WuKongSpeak()
    {
        //1_5  呱啦、呱啦、呱啦生命不在大小，我每次吃一个就可以把它们全吃完！

        string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound25").Music;
        // Same chaining as above: "sound25", then "sound26" after the returned duration.
        float time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
        yield return new WaitForSeconds(time);
        musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound26").Music;
        time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
    }

    /// <summary>
    /// 1号 孙悟空
    /// </summary>
    /// <param name="evt"></param>
    private void SunYuKong(UserTriggerEvent evt)
    {
        // 1_5  呱啦、呱啦、呱啦生命不在大小，我每次吃一个就可以把它们全吃完！
        if (evt.tag == "wukongSpeak")
        {
            StopCoroutine("WuKongSpeak");
            StartCoroutine("WuKongSpeak");
        }
        else if (evt.tag == "EffectSound")
        {
            //将方块移动到桌上时播放的声音  PlayCardUpMusic
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound09").Music);
        }
        else if (evt.tag == "MoveCard")
        {
            // Started without stopping an earlier run, so each "MoveCard" event plays its own
            // sequence.
            StartCoroutine(playCardMoveEffect());
        }
        else if (evt.tag == "ShouKaPosition")
        {
            Debug.Log("-----------"+evt.tag+"----------");
            //每次卡片入袋时播放的卡片特效
            Vector3 v = CollectionAnim.GetBoneTransform("Finger").position;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").PlayCollectionCardEffect(v, true);
        }
        else if (evt.tag == "ShowDone")
        {
            CollectionAnim.mAnimationStates[0].speed = 0;

            // Same click area as the 3 by 4.8 one used for type 2, centred at (2.6, 0).
            CreateCollider(2.6f, 0, 3, 4.8f);
            CanCollection = true;

            if (PlayerData.curPlayChapterIndex == 1)
            {
                UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(CollectionAnim.GetBoneTransform("CardFinger").position);
                PlayAlphaAnimation("CardFinger", CollectionAnim);

            }
            else
            {
                PlayAlphaAnimation("CardFinger", CollectionAnim);
            }
        }
        else if (evt.tag == "CollectDone")
        {
            CollectionAnim.mAnimationStates[0].speed = 0;

            CollectDone();
        }
    }

    //收卡动画移动的时候播放手的音效和方块入口音效
    IEnumerator playCardMoveEffect()
    {
        string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
        float time = CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic);
        // After "sound18" ends, "sound17" plays, then "sound28" follows 0.1 s later.
        yield return new WaitForSeconds(time);
        musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
        CClientApp.get().SoundMgr.play(musicPath);

        yield return new WaitForSeconds(0.1f);
        CClientApp.get().PlayCommonMusic("sound28");
    }

    private void PlayAlphaAnimation(string BoneName, BoneAnimation boneAnimation)
    {
        // Shows the click effect at the named bone's world position.
        Vector3 v = boneAnimation.GetBoneTransform(BoneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(v);
    }

    /// <summary>
    /// 销毁收卡动画引用
    /// </summary>
    protected void Destroy()
    {
        // Protected so subclasses can tear down. It clears the static Instance and destroys the
        // animation object and the label created in Start.
        lable = null;
        Instance = null;
        Destroy(CollectionAnim.gameObject);
        CollectionAnim = null;
        if (uiLabel != null)
        {
            Destroy(uiLabel.gameObject);
            uiLabel = null;
        }
    }
}
