/*
 * Runs one sound button: it shows a pinyin label and a waiting animation, and after two clicks it
 * reveals the word. Awake rebuilds the child layout and creates the pinyin text once, and
 * ReSetData loads one ClickSoundData, so Awake must run before ReSetData. Clicks one and two are
 * each reported to SelectSoundMgr and shake the parent; the second click also swaps the pinyin for
 * the word. SetTargetId arms a finger tutorial, which Update plays as two voice lines, one before
 * the first click and one after it. CanClick adds or removes the collider that mouse clicks need.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
//发音按钮脚本
public class ClickMusicButton : MonoBehaviour
{
    public SpriteRenderer soundButtonSprite; //发音按钮的图片
    private Animation anim;
    public SelectSoundMgr manager; //管理器
    [HideInInspector]
    public int ClickAmount; //点击次数
    [HideInInspector]
    public ClickSoundData soundData; //点击的按钮数据

    private SpriteRenderer wordSprite; //发音按钮的图片
    private TextMesh mTextMesh;
    private TextMesh mPingYing;
    private SpriteRenderer waitingSprite; //发音按钮的循环动画图片
    private SpriteRenderer pingyingSprite;  //发音按钮的图片2
    private List<Sprite> waitSpriteList; //循环动画的图片容器

    private bool mCanClick = true;
    
    private int mTargetSpriteId = 0; //目标音标ID
    
    private bool mShowFinger = false; //显示引导
    
    private UILabel pingyingLable;

    private Object mtextMeshObject;

    private bool startFirstTutorial = false; //是否播放第一次引导语音
    private bool startSecondTutorial = false; //是否播放第二次引导语音
    private float firstTutorialEndTime; //第一次引导结束时间
    private float secondTutorialEndTime; //第二次引导结束时间

    void Awake()
    {
        SpriteRenderer s = this.GetComponent<SpriteRenderer>();

        // A SpriteRenderer on the root is replaced by a new child named "bg", which skips the
        // FindChild fallback below. Children named word, WaitingAnim and PingYing must exist.
        if(s!=null)
        {
            //旧的按钮隐藏
            Destroy(s);

            GameObject g = new GameObject();
            soundButtonSprite = g.AddComponent<SpriteRenderer>();
            soundButtonSprite.transform.parent = this.transform;
            soundButtonSprite.transform.localScale = Vector3.one;
            soundButtonSprite.name = "bg";
        }

        wordSprite = this.transform.FindChild("word").GetComponent<SpriteRenderer>();
        waitingSprite = this.transform.FindChild("WaitingAnim").GetComponent<SpriteRenderer>();
        pingyingSprite = this.transform.FindChild("PingYing").GetComponent<SpriteRenderer>();

        if (soundButtonSprite== null)
        {
            soundButtonSprite = this.transform.FindChild("bg").GetComponent<SpriteRenderer>();
        }

        // All four renderers share layer 0 and order 0, so draw order comes from z: the background
        // at z 1 sits behind the others.
        wordSprite.sortingLayerID = 0;
        waitingSprite.sortingLayerID = 0;
        pingyingSprite.sortingLayerID = 0;
        soundButtonSprite.sortingLayerID = 0;

        wordSprite.sortingOrder = 0;
        waitingSprite.sortingOrder = 0;
        pingyingSprite.sortingOrder = 0;
        soundButtonSprite.sortingOrder = 0;

        this.transform.localScale = Vector3.one;
        wordSprite.transform.localPosition = Vector3.zero;
        wordSprite.transform.localScale = new Vector3(0.8f, 0.8f, 0);

        waitingSprite.transform.localPosition = new Vector3(0, 0.07f, 0);
        waitingSprite.transform.localScale = new Vector3(0.8f, 0.8f, 0);

        pingyingSprite.transform.localPosition = new Vector3(0, -0.15f, 0);
        pingyingSprite.transform.localScale = new Vector3(0.6f, 0.6f, 0);

        soundButtonSprite.transform.localPosition = new Vector3(0, 0, 1);

        wordSprite.enabled = false;


        // Created once per button and reused by every ReSetData, which only changes its text.
        Object o = Resources.Load("GUI/Prefabs/TextMesh");
        mPingYing = (Instantiate(o) as GameObject).GetComponent<TextMesh>();
        mPingYing.transform.parent = this.transform;
        mPingYing.transform.localPosition = pingyingSprite.transform.localPosition;
        mPingYing.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        mPingYing.characterSize = 0.45f;
    }

    //重置按钮上面的数据
    public void ReSetData(ClickSoundData _soundData, List<Sprite> waitSprites)
    {
        // Each reset destroys the previous word text and builds a fresh one, so repeated resets do
        // not pile up objects. waitSprites must have at least one sprite.
        mtextMeshObject = null;
        mtextMeshObject = Resources.Load("GUI/Prefabs/TextMesh_Dynamic");
        if(mTextMesh != null)
        {
            Destroy(mTextMesh.gameObject);
            mTextMesh = null;
        }

        mTextMesh = (Instantiate(mtextMeshObject) as GameObject).GetComponent<TextMesh>();
        mTextMesh.transform.parent = this.transform;
        mTextMesh.transform.localPosition = wordSprite.transform.localPosition;
        mTextMesh.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        mTextMesh.gameObject.SetActive(false);

        soundData = _soundData;

        wordSprite.sprite = _soundData.TartegSprite;
        mTextMesh.text = _soundData.wordName;
        pingyingSprite.sprite = _soundData.pingyiSprite;
        waitingSprite.sprite = waitSprites[0];
        wordSprite.enabled = false;
        mTextMesh.gameObject.SetActive(false);
        waitingSprite.enabled = true;
        ClickAmount = 0;
        // Going through the property also re-adds the collider if an earlier disable removed it.
        CanClick = true;
        waitSpriteList = waitSprites;
        
        mTargetSpriteId = soundData.id;
        
        mPingYing.text = _soundData.pingYingName;
        mPingYing.gameObject.SetActive(true);
    }

    //获取当前按钮索引（目标ID）
    public int GetIndex()
    {
        return soundData.id;
    }
    
    
    /// <summary>
    /// Arms the tutorial only when id equals this button's data id; any other id changes nothing
    /// and never disarms it.
    /// </summary>
    public void SetTargetId(int id)
    {
        if(mTargetSpriteId == id)
        {
            mShowFinger = true;
            startFirstTutorial = true; //开始播放第一次引导语音
        }
    }

    void Update()
    {
        if (!mShowFinger )
        {
            return;
        }

        // Each flag is cleared as soon as it is read, so each voice line and finger display
        // happens once per arming.
        if (startFirstTutorial == true)
        {
            startFirstTutorial = false;
            float length = CClientApp.get().PlayCommonMusic("sound99", _eSoundLayer.LayerNormal);
            //显示手势
            Vector3 v = wordSprite.transform.position;
            v += new Vector3(0.3f, -0.3f, 0.3f);

            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(v);
        }
        if(startSecondTutorial == true && (startFirstTutorial == false))
        {
            startSecondTutorial = false;
            float length = CClientApp.get().PlayCommonMusic("sound100", _eSoundLayer.LayerNormal);
            //显示手势
            Vector3 v = wordSprite.transform.position;
            v += new Vector3(0.3f, -0.3f, 0.3f);

            UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").ShowFinger(v);
        }
    }

    //设置上面的状态
    public bool CanClick
    {
        get { return this.mCanClick; }
        // Without a BoxCollider2D, Unity sends no OnMouseDown, so setting this to false makes the
        // button ignore clicks.
        set 
        { 
            this.mCanClick = value;
            ChangColliderState(mCanClick);
        }
    }

    public void ChangColliderState(bool state)
    {
         // Safe to call repeatedly: a collider is added only when missing and destroyed only when
         // present.
         BoxCollider2D collider = gameObject.GetComponent<BoxCollider2D>();
         if (state == true)
         {
             if (collider == null)
             {
                 gameObject.AddComponent<BoxCollider2D>();
             }
         }
         else
         {
             if (collider != null)
             {
                 GameObject.Destroy(collider);
             }
         }
    }

    //点击这个按钮
    public void OnMouseDown()
    {
        // The count keeps rising past 2, but only clicks one and two do anything.
        this.ClickAmount++;

        if (ClickAmount <= 2)
        {
            manager.ResponseClickMusicButtonEvent(this);
            playAnimation();

            if (ClickAmount == 1)
            {
                if(mShowFinger == true)
                {
                    startSecondTutorial = true; //开始播放第二次引导
                    UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
                }
            }
            else if (ClickAmount == 2)
            {
                if(mShowFinger == true)
                {
                    mShowFinger = false;
                    UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence").HideFinger();
                }
                wordSprite.enabled = true;
                mTextMesh.gameObject.SetActive(true);
                waitingSprite.enabled = false;
                pingyingSprite.enabled = false;
                mPingYing.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ignored once the word is revealed. Any other button (isMe false) loses a single pending
    /// click, so it again needs two clicks.
    /// </summary>
    public void SetButtonState(Sprite sprite, bool isMe)
    {
        if (ClickAmount < 2)
        {

            soundButtonSprite.sprite = sprite;
            if(isMe == false)
            {
                ClickAmount = 0;
            }
        }
    }

    //播放动画, 比如点击音标动画
    private void playAnimation()
    {
        // The Animation lives on the parent, so the whole parent shakes, and buttons sharing that
        // parent reuse one component. The RoleShake clip is loaded only when that component is
        // missing.
        anim = this.transform.parent.gameObject.GetComponent<Animation>();
        if (anim == null)
        {
            string clipName = "RoleShake";
            string path = "Main/Animation/" + clipName;

            AnimationClip hitClip = Resources.Load(path) as AnimationClip;

            anim = transform.parent.gameObject.AddComponent<Animation>();
            anim.AddClip(hitClip, clipName);
            anim.clip = hitClip;
        }
        anim.Play();
    }

    //播放交替待机动画
    public void PlayWaitAnime()
    {
        // Stopping by name first keeps two coroutines from stepping the frames at once.
        StopCoroutine("playWaitingAniame");
        StartCoroutine("playWaitingAniame");
    }

    /// <summary>
    /// Steps through the list once, one frame every 0.1 s, and stays on the last sprite; for
    /// example, five sprites finish after 0.5 s.
    /// </summary>
    IEnumerator playWaitingAniame()
    {  
        int i = 0;
        while (waitSpriteList.Count > i )
        {
            yield return new WaitForSeconds(0.1f);
            waitingSprite.sprite = waitSpriteList[i++];
        }
    }
    void OnDisable()
    {
        if(pingyingLable != null)
        {
            pingyingLable.gameObject.SetActive(false);
        }
    }
    void OnDestroy()
    {
        if (pingyingLable != null && pingyingLable.gameObject != null)
        {
            GameObject.Destroy(pingyingLable.gameObject);
        }
    }
}
//数据结构
[System.Serializable]
public class ClickSoundData
{
    /// <summary>
    /// Compared in SetTargetId and returned by GetIndex.
    /// </summary>
    public int id;
    public string wordName;
    public Sprite TartegSprite;
    public Sprite pingyiSprite;
    public string musicID;

    public string pingYingName; //汉字拼音
    /// <summary>
    /// Stays -1 unless the serialized data sets it.
    /// </summary>
    public int DuoYingID = -1; //多音音标ID
}
