/*
 * Holds the per-event setup for chapter scenes. Each ChapterEventData records which kind of event
 * an animation trigger tag starts, the dialog ids to play, and any speaker, two-person or
 * click-word data. Each Set method fills one event kind. SetSinglePersonData also splits its
 * comma-separated ids into a queue and its bone names into a list, and the chapter manager
 * consumes both. Clone makes a copy with a new list and queue, but the nested data objects stay
 * shared with the source.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;




/// <summary>
/// 事件类型
/// </summary>
public enum ChapterEventType
{
    /// <summary>
    /// 旁白
    /// </summary>
    Aside,//旁白
    /// <summary>
    /// 单人对话
    /// </summary>
    SingleSpeak,//单人对话
    /// <summary>
    /// 双人对话
    /// </summary>
    TwoPeopleSpeake,//两人对话
    /// <summary>
    /// 点击的词语
    /// </summary>
    ClickWord,//点词
}




public class ChapterEventData
{
    public ChapterEventType eventType;
    /// <summary>
    /// Comma-separated ids in one string. For ClickWord events, ChapterMgr plays the first entry
    /// before the click prompt and the second entry after the click.
    /// </summary>
    public string dialogIds;
    public string personNames;
    public string eventTagName;
    /// <summary>
    /// HandelShowFingerEvent in ChapterMgr sets this to true once the finger is shown.
    /// GenWoXueMusic clears it on the first press.
    /// </summary>
    public bool canClick = false; //允许点击
    public TwoPersonSpeakData twoPersonSpeakData;
    public ClickWordData clickWordData;
    public bool speakFinishClickWord;//是否说话结束后点击
    public string wordDialogID;
    /// <summary>
    /// Only the first name is read, as the bone that shakes while the queued ids play.
    /// </summary>
    public List<string> roleBoonNamesList;
    /// <summary>
    /// Filled only by SetSinglePersonData. ChapterMgr dequeues from the stored object itself, so
    /// playing the event empties this queue.
    /// </summary>
    public Queue<string> dialogIdsQuene;

    /// <summary>
    /// 设置旁白的信息
    /// </summary>
    /// <param name="_dialogId">播放的dialogID</param>
    /// <param name="_eventTagName">BoneAnimation回调的tag</param>
    public void SetAsideData(string _dialogId, string _eventTagName)
    {
        // Only the type, ids and tag are written; every other field keeps whatever value it
        // already had.
        this.eventType = ChapterEventType.Aside;
        this.dialogIds = _dialogId;
        this.eventTagName = _eventTagName;
    }
    /// <summary>
    /// portrait文件夹内的 精灵这边都需要注意 对精灵的名称必须接近
    /// </summary>
    /// <param name="_dialogIds"></param>
    /// <param name="_eventTagName"></param>
    /// <param name="_personNames"></param>
    public void SetSinglePersonData(string _dialogIds, string _eventTagName, string _personNames, string _roleBoonNames = null)
    {
        this.eventType = ChapterEventType.SingleSpeak;
        this.dialogIds = _dialogIds;
        this.eventTagName = _eventTagName;
        this.personNames = _personNames;

        // Each call builds a new queue, so ids from an earlier call are dropped. For example,
        // "d1,d2" queues d1 and then d2. An empty string still gives one empty entry, and a null
        // string throws on Split.
        dialogIdsQuene = new Queue<string>();
        string[] srgs = _dialogIds.Split(',');
        for (int i = 0; i < srgs.Length; i++)
        {
            dialogIdsQuene.Enqueue(srgs[i]);
        }
        // The list is always created and stays empty when no names are passed. ChapterMgr treats
        // an empty list as "no bone" and uses the single-speaker UI instead.
        roleBoonNamesList = new List<string>();
        if (_roleBoonNames != null)
        {
            string[] boons = _roleBoonNames.Split(',');
            for (int i = 0; i < boons.Length; i++)
            {
                roleBoonNamesList.Add(boons[i]);
            }
        }
    }
    public void SetTwoPersonData(TwoPersonSpeakData data, string _eventTagName)
    {
        this.eventType = ChapterEventType.TwoPeopleSpeake;
        this.twoPersonSpeakData = data;
        this.eventTagName = _eventTagName;
    }
    /// <summary>
    /// ClickWord events keep their ids as a string: entry 0 is played before the prompt, or skipped
    /// when it is "NULL", and entry 1 is played after the click.
    /// </summary>
    public void SetClickWordData(string _dialogIds, ClickWordData data, string _eventTagName)
    {
        this.dialogIds = _dialogIds;
        this.eventType = ChapterEventType.ClickWord;
        this.clickWordData = data;
        this.eventTagName = _eventTagName;
    }
    /// <summary>
    /// Leaves eventType unchanged. This marks an event of another kind so that, when its speech
    /// ends, ChapterMgr shows the finger and waits for a click, then plays _dialogId as the word
    /// audio.
    /// </summary>
    public void SetSpeakFinishedClickWord(string _dialogId, ClickWordData data)
    {
        speakFinishClickWord = true;
        this.wordDialogID = _dialogId;
        this.clickWordData = data;
    }

    /// <summary>
    /// Value fields and the references to TwoPersonSpeakData and ClickWordData are copied as they
    /// are, so those objects are shared. The list and queue are rebuilt from arrays, so dequeuing
    /// on the clone leaves the source queue whole.
    /// </summary>
    public ChapterEventData Clone() //对象本地克隆
    {
        ChapterEventData da = new ChapterEventData();
        da.eventType = this.eventType;
        da.dialogIds = this.dialogIds;
        da.personNames = this.personNames;
        da.eventTagName = this.eventTagName;
        da.canClick = this.canClick;
        da.twoPersonSpeakData = this.twoPersonSpeakData;
        da.clickWordData = this.clickWordData;
        da.speakFinishClickWord = this.speakFinishClickWord;
        if (this.wordDialogID != null)
            da.wordDialogID = this.wordDialogID;

        if (this.roleBoonNamesList != null)
            da.roleBoonNamesList = new List<string>(roleBoonNamesList.ToArray());

        if (this.dialogIdsQuene != null)
            da.dialogIdsQuene = new Queue<string>(dialogIdsQuene.ToArray());

        return da;
    }
}
/// <summary>
/// 双人对话类型
/// </summary>
public class TwoPersonSpeakData
{
    public List<DialogOrder> orderList;

    public Vector3 leftScale; //左边图片方向
    public Vector3 rightScale; //右边图片方向
    public string leftSpriteName; //左边图片名字
    public string rightSpriteName; //右边图片名字
    /// <summary>
    /// Reads alternating id and flag pairs. For example, "a,true,b,false" gives two DialogOrder
    /// entries: (a, true) and (b, false). An odd entry count throws IndexOutOfRangeException. A
    /// flag that is not true or false (case ignored) throws FormatException.
    /// </summary>
    public void SetOrderList(string str)
    {
        orderList = new List<DialogOrder>();
        string[] srgs = str.Split(',');
        for (int i = 0; i < srgs.Length; i += 2)
        {
            orderList.Add(new DialogOrder(srgs[i], bool.Parse(srgs[i + 1])));
        }
    }

    /// <summary>
    /// ChapterMgr.PlayTwoPersonSpeak reads these four values to set up the two-person dialog UI.
    /// </summary>
    public void setDirection(string _LeftSprite, string _rightSprite,Vector3 _leftScale,Vector3 _rightScale) 
    {
        this.leftScale = _leftScale;
        this.rightScale = _rightScale;
        this.leftSpriteName = _LeftSprite;
        this.rightSpriteName = _rightSprite;
    }
   
}
/// <summary>
/// 点击词语类型
/// </summary>
public class ClickWordData
{
    public string WordSpriteName;//汉字精灵名字
    public string WordSpriteAtals;//汉字精灵地图
    public string FingerName;//手指骨骼动画上的名字
    public string boxColliderSize; //动画骨骼boxCollider size
    /// <summary>
    /// The finger bone defaults to "ZiFinger". The size is kept as the text "0,0,2,2" and is not
    /// parsed here.
    /// </summary>
    public ClickWordData(string _WordSpriteName, string _WordSpriteAtals, string _FingerName = "ZiFinger", string _boxColliderSize = "0,0,2,2")
    {
        this.WordSpriteName = _WordSpriteName;
        this.WordSpriteAtals = _WordSpriteAtals;
        this.FingerName = _FingerName;
        this.boxColliderSize = _boxColliderSize;
    }
}
