/*
 * Plays the card-collection bone animation for the card in curSelectItem, swapping its background
 * and icon textures to that card's sprites, and drives the rest of the sequence from the
 * animation's user triggers. Clip 3 runs until the "ShowDone" trigger pauses it and adds a click
 * collider; OnMouseDown removes the collider and resumes the clip. Later triggers play sounds,
 * show effects and a name label, and "CollectDone" destroys the animation and posts message 15 to
 * UIMgr. curSelectItem is static and must be set before Start, because Start and the "ShowTitle"
 * trigger both read it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SmoothMoves;

public class Credit_ShouKa : MonoBehaviour
{

    /// <summary>
    /// May be assigned in the Inspector; when it is null at Start, ShowSelectCardAniamtion
    /// instantiates the animation prefab and takes its BoneAnimation.
    /// </summary>
    public BoneAnimation CollectionAnim;
    /// <summary>
    /// Label prefab loaded in Start; one copy is instantiated per "ShowTitle" trigger.
    /// </summary>
    Object lable;
    /// <summary>
    /// Shared across instances and read without a null check, so a null value throws in
    /// SetcollectionCard.
    /// </summary>
    public static RoleCardItem curSelectItem;
    /// <summary>
    /// Title labels are parented under ClientRoot rather than this object, so they are kept here
    /// for OnDestroy to remove.
    /// </summary>
    private List<UILabel> UiLabelList = new List<UILabel>();
	void Start ()
	{
        Resources.UnloadUnusedAssets();
        lable = Resources.Load("GUI/Prefabs/Label");
        // Must run before Play and SetcollectionCard because it may be what creates
        // CollectionAnim.
        ShowSelectCardAniamtion();
        // Clip index 3 is the state whose speed "ShowDone" sets to 0 and OnMouseDown sets back to
        // 1.
        CollectionAnim.Play(3);
        SetcollectionCard(curSelectItem);

   
	}
     void ShowSelectCardAniamtion()
    {
        if(CollectionAnim==null)
        {
            GameObject itemObj = Resources.Load<GameObject>("MainLine/Common/Prefabs/CollectionAnimation");
            GameObject newItem = (GameObject)GameObject.Instantiate(itemObj);
            newItem.transform.parent = transform;
            CollectionAnim = newItem.GetComponent<BoneAnimation>();
            itemObj = null;
            UITools.ReleaseMemory();
        
        }
        // Registered on both paths, so an Inspector-assigned animation also routes its triggers to
        // CollectionAnimDel.
        CollectionAnim.RegisterUserTriggerDelegate(CollectionAnimDel);
    }
    
    //设置卡片信息
    private void SetcollectionCard(RoleCardItem item)
    {
        // Each call replaces the default atlas sprite named in the first pair with the card's
        // sprite named in the second pair.
        CollectionAnim.SwapTexture("RoleCard_BG001_Atlas", "character card_fo_01", "RoleCard_BG001_Atlas", item.cardBgSpriteName);
        CollectionAnim.SwapTexture("RoleCard_Icon_001_Atlas", "card_daShiXiong", item.SmothMoveroleIconSpriteAltas, item.roleIconSpriteName);
    }
    #region 点击卡片 + OnMouseDown()

    public void OnMouseDown()
    {

        BoxCollider2D box = GetComponent<BoxCollider2D>();
        // Removing the collider stops further clicks until the next "ShowDone" trigger adds a new
        // one.
        Destroy(box);

        // Coroutines are started by name here, so renaming PlayAudio breaks these calls without a
        // compile error.
        StartCoroutine("PlayAudio", "ClickCard");
        

        CollectionAnim.mAnimationStates[3].speed = 1.0f;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
     
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowPropChangeTitle(CollectionAnim.GetBoneTransform("Bone").position,10,false);
    }
     #endregion
    #region 动画UserTrigger设置方法
    private void CollectionAnimDel(UserTriggerEvent evt)
    {
        // Triggers without a tag are ignored.
        if (evt.tag == string.Empty)
        {
            return;
        }
        if (evt.tag == "EffectSound")
        {
            StartCoroutine("PlayAudio", "EffectSound");
        }
        
        else if (evt.tag == "ShowKaPosition")
        {
            //   播放卡片抽到的效果   播放刷子
            Vector3 pos = CollectionAnim.GetBoneTransform("Finger").position;
            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").PlayCollectionCardEffect(pos,false);
        }
        else if (evt.tag == "MoveCard")
        {
            StartCoroutine("PlayAudio", "MoveCard");
        }
        else if (evt.tag == "ShowDone")
        {
            try
            { 
                //精彩表现完毕           设置播放速度为0   
                CollectionAnim.mAnimationStates[3].speed = 0f;
                // This collider is what lets OnMouseDown fire; its size and center are fixed in
                // local units.
                BoxCollider2D box = gameObject.AddComponent<BoxCollider2D>();
                box.size = new Vector2(2.05f, 3.56f);
                box.center = new Vector2(2.94f,0.09f);
                // The pointing finger is shown only in chapter 1, while the can-click effect below
                // is shown in every chapter.
                if (PlayerData.curPlayChapterIndex == 1)
                {
                    UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(CollectionAnim.GetBoneTransform("CardFinger").position);
                }
                PlayAlphaAnimation("CardFinger", CollectionAnim);
                 
            }
            catch (System.Exception)
            {

            }
        }
        else if (evt.tag == "CollectDone")
        {
            if (CollectionAnim != null)
            {
                Destroy(CollectionAnim.gameObject);
                // Nulling the field lets OnDestroy skip the already destroyed object.
                CollectionAnim = null;
            }
            UITools.ReleaseMemory();
            // 卡片收藏完毕     发送游戏完毕的消息  再请求下一张卡片数据

            UIMgr.Single().postMsg(15, null);
        }else if (evt.tag == "ShowTitle")
        {
          UILabel phelper=  ((GameObject)Object.Instantiate(lable)).GetComponent<UILabel>();
          phelper.transform.parent = ClientRoot.get().transform;
          phelper.transform.localScale = Vector3.one;
          UiLabelList.Add(phelper);
          // The label follows the parent of the "CardTitle" sprite, so it moves with the card.
          phelper.GetComponent<FollowTarge>().target = CollectionAnim.GetSpriteTransform("CardTitle").parent;
          phelper.text = curSelectItem.name;
        }
    }
    //播放声音
    private IEnumerator PlayAudio(string name)
    {
        if (name == "ClickCard")
        {
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound16").Music, _eSoundLayer.LayerNormal);
            yield return new WaitForSeconds(0.5f);
        }
        if (name == "EffectSound")
        {
            float time = CClientApp.get().SoundMgr.playBackValue(CClientApp.get().GameDataManager.GetCommomSound("sound20").Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic,string.Empty);
            yield return new WaitForSeconds(time);
        }
        if (name == "MoveCard")
        {
            string musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound18").Music;
           float time= CClientApp.get().SoundMgr.playBackValue(musicPath, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic,string.Empty);
           yield return new WaitForSeconds(time);
           musicPath = CClientApp.get().GameDataManager.GetCommomSound("sound17").Music;
           CClientApp.get().SoundMgr.play(musicPath, _eSoundLayer.LayerNormal);
        }
    }
   
    #endregion
    #region  播放canClick动画
    private void PlayAlphaAnimation(string BoneName, BoneAnimation boneAnimation)
    {
        Vector3 pos = boneAnimation.GetBoneTransform(BoneName).position;
        UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowCanClickEffect(pos);
    }
    #endregion
    #region 销毁操作 + OnDestroy()
    void OnDestroy()
    {
        if (CollectionAnim != null)
        {
            Destroy(CollectionAnim.gameObject);
            CollectionAnim = null;
        }
        // The null check skips labels already destroyed elsewhere, since Unity reports destroyed
        // objects as null.
        foreach (UILabel phelper in UiLabelList)
        {
            if (phelper != null)
            {
                Destroy(phelper.gameObject);
            }
        }
        if (lable != null)
        {
            lable = null;
        }
    }
    #endregion
}
