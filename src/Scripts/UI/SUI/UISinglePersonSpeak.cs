/*
 * Plays a queue of dialogue lines for one named speaker panel, then waits for a tap on the mask to
 * dismiss itself and run a callback. Speak picks the child of list whose name matches and queues
 * the comma-separated ids. Update dequeues the next id once the previous line's sound plus one
 * second has passed, playing its sound and filling the bubble label. After the last line a
 * coroutine animates the cloud, draws a corner border and arms the mask. If no panel has a
 * matching name, the callback runs at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UISinglePersonSpeak : MonoBehaviour {
    public List<GameObject> list;

    public GameObject mask;

    private GameObject currentTarget;
    UILabel CurLable;
    bool mLeft;
    /// <summary>
    /// Length of the sound played last. Speak uses whatever value it holds when called to time the
    /// first line, which is zero on a fresh instance.
    /// </summary>
    float fWaittime;

    HandleCallBackEventMethod callback;
    Queue<string> dialogIdQueue;

    /// <summary>
    /// Lines shown so far. The first line's label appears only when the panel's slide tween ends in
    /// MoveFinished; later lines show it at once and replay the bubble tween.
    /// </summary>
    int count;

    private float startTime;
    private float musicEndTime;

    /// <summary>
    /// Cloud created for the most recent line; SpeakFinished animates and borders this one.
    /// </summary>
    private GameObject go;
    /// <summary>
    /// Starts with every speaker panel hidden, so only the one chosen in Speak is ever shown.
    /// </summary>
    void Awake() {
        foreach (var item in list) {
            item.gameObject.SetActive(false);
        }
    }

    public void Speak(string name, string dialogItemID, HandleCallBackEventMethod _callback) {
        foreach (var item in list) {
            if (item.name == name) {
                callback = _callback;
                // Splits the ids on commas; each part becomes one line in the queue.
                string[] strs = dialogItemID.Split(',');
                dialogIdQueue = new Queue<string>();
                if (strs.Length > 0) {
                    for (int i = 0; i < strs.Length; i++) {
                        dialogIdQueue.Enqueue(strs[i]);
                    }
                } else {
                    dialogIdQueue.Enqueue(dialogItemID);
                }

                currentTarget = item;
                startTime = Time.realtimeSinceStartup;
                // The first line is due once the previous sound length has passed from now.
                musicEndTime = startTime + fWaittime ;

                return;
            }
        }

        _callback();
    }

    void Update() {
        if (dialogIdQueue == null) {
            return;
        }

        // Example: a 2.5 s clip dequeued at t=10 makes the next line due after t=13.5.
        if ((dialogIdQueue.Count > 0) && Time.realtimeSinceStartup > musicEndTime) {
            string id = dialogIdQueue.Dequeue();
            DialogueItem w = DialogueItem.get().GetData(id);
            fWaittime = CClientApp.get().SoundMgr.playBackValue(w.Music, _eSoundLayer.LayerNormal);

            currentTarget.gameObject.SetActive(true);

            TweenPosition tp = currentTarget.transform.FindChild("tween").GetComponent<TweenPosition>();
            tp.AddOnFinished(MoveFinished);

            CurLable = currentTarget.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
            CurLable.overflowMethod = UILabel.Overflow.ShrinkContent;
            CurLable.gameObject.SetActive(false);
            CurLable.text = UITools.FilterString(w.Content);

            startTime = Time.realtimeSinceStartup;
            musicEndTime = startTime + fWaittime + 1.0f;

            CreateCloud();

            // The post-increment makes this false for the first line only.
            if (count++ > 0) {
                CurLable.gameObject.SetActive(true);

                TweenTransform ft = currentTarget.transform.FindChild("Content").FindChild("tweenBubble").GetComponent<TweenTransform>();
                ft.ResetToBeginning();
                ft.PlayForward();
            }

            // The finish delay equals the last line's wait, so the mask becomes clickable once the
            // final sound and its extra second are over.
            if (dialogIdQueue.Count == 0) {
                StartCoroutine(SpeakFinished(fWaittime + 1.0f));
            }
        }
    }


    /// <summary>
    /// Clears dialogIdQueue so Update stops. The mask click handler is attached only here, and Skip
    /// tests for it.
    /// </summary>
    IEnumerator SpeakFinished(float times) {
        yield return new WaitForSeconds(times);
        UITools.playAnimation(go);
        UiHelper.onClick(OnClickMask, mask);

        UIMgr.Single().CreateUICornerBorder(go, true, true);
        dialogIdQueue = null;
    }

    /// <summary>
    /// Instantiates a CloudLable under the bubble's back node and offsets it according to whether
    /// the ancestor four levels up has left or right in its lowercased name. Any other name keeps
    /// the prefab's local position.
    /// </summary>
    private void CreateCloud() {
        go = (GameObject.Instantiate(Resources.Load("GUI/Prefabs/CloudLable")) as GameObject);
        go.transform.parent = CurLable.transform.parent.FindChild("back").transform;
        go.gameObject.name = "CloudLable";

        string rootName = CurLable.transform.parent.parent.parent.parent.gameObject.name;
        rootName = rootName.ToLower();

        go.transform.localScale = Vector3.one;
        go.transform.localRotation = new Quaternion(0,0,0,0);
        if (rootName.Contains("left")) {
            go.transform.localPosition = new Vector3(260, -60, 0);
        } else if (rootName.Contains("right")) {
            go.transform.localPosition = new Vector3(-75, -54, 0);
        }
    }

    /// <summary>
    /// Runs when the panel's slide tween finishes, showing the label and the Content node.
    /// </summary>
    private void MoveFinished() {
        CurLable.gameObject.SetActive(true);
        //锚点第一次触摸留边在使用，需要取字的大小发现首次显示的另一个为锚点右边的留边－字的长度bug显示
        GameObject childShowBound = currentTarget.transform.FindChild("Content").gameObject;
        childShowBound.gameObject.SetActive(true);
    }

    /// <summary>
    /// Acts only after SpeakFinished has registered the mask click, so a skip during the dialogue
    /// does nothing.
    /// </summary>
    public void Skip() {
        if (UIEventListener.Get(mask).onClick != null) {
            OnClickMask(mask);
        }
    }

    /// <summary>
    /// Destroys this object, unregisters it with UIMgr and removes the border, then runs the
    /// callback given to Speak.
    /// </summary>
    void OnClickMask(GameObject go) {
        Destroy(gameObject);

        UIMgr.Single().DestroyUI<UISinglePersonSpeak>();

        UIMgr.Single().DestoryUICornerBorder();
        if (callback != null) {
            callback();
        }
    }
}
