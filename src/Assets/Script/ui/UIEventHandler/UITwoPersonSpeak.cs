/*
 * Plays a two-speaker dialogue in left and right speech bubbles, line by line, then waits for a
 * tap on the mask to finish. PlayDialogue alternates sides by list index, while PlayDialogueOrder
 * takes the side from each DialogOrder. Both run a PlayDialog coroutine that looks up each
 * DialogueItem, plays its Music, shows its Content in one bubble and waits for the time the sound
 * manager returns. The mask's click handler is set only after the last line, so Skip does nothing
 * while lines are still playing. OnClickMask invokes DialogOverCallBack and destroys the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UITwoPersonSpeak : MonoBehaviour
{
    public UILabel leftLabel;
    public UILabel rightLabel;

    public HandleCallBackEventMethod DialogOverCallBack;
    public GameObject mask;
    List<string> dialogueItems;
    DialogueItem item;
    /// <summary>
    /// Both bubbles start hidden. ShrinkContent scales long text down to fit the bubble instead of
    /// letting it overflow.
    /// </summary>
    void Start()
    {
        leftLabel.transform.parent.gameObject.SetActive(false);
        rightLabel.transform.parent.gameObject.SetActive(false);
        leftLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        rightLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
    }

    /// <summary>
    /// Finds the sprites by name next to the bubbles and resizes each to its atlas sprite plus
    /// padding. For example, a 200-wide sprite with 10 px padding on each side becomes 220 wide.
    /// The scales are applied afterwards.
    /// </summary>
    public void InitData(string leftSpriteName, string rightSpriteName, Vector3 leftScale, Vector3 rightScale)
    {
        UISprite left = leftLabel.transform.parent.parent.FindChild("leftSprite").GetComponent<UISprite>();
        left.spriteName = leftSpriteName;

        UISprite right = rightLabel.transform.parent.parent.FindChild("RightSprite").GetComponent<UISprite>();
        right.spriteName = rightSpriteName;

        // 修改对话框的尺寸
        UISpriteData sprite = right.atlas.GetSprite(rightSpriteName);
        right.width = sprite.width + sprite.paddingLeft + sprite.paddingRight;
        right.height = sprite.height + sprite.paddingTop + sprite.paddingBottom;

        sprite = left.atlas.GetSprite(leftSpriteName);
        left.width = sprite.width + sprite.paddingLeft + sprite.paddingRight;
        left.height = sprite.height + sprite.paddingTop + sprite.paddingBottom;

        left.transform.localScale = leftScale;
        right.transform.localScale = rightScale;
    }
    public void PlayDialogue(List<string> strs)
    {
        StartCoroutine(PlayDialog(strs));
    }

    public void PlayDialogueOrder(List<DialogOrder> list)
    {
        StartCoroutine(PlayDialog(list));
    }

    /// <summary>
    /// The mask's onClick stays null until a PlayDialog run finishes, so an early Skip is ignored.
    /// </summary>
    public void Skip()
    {
        if (UIEventListener.Get(mask).onClick != null)
        {
            OnClickMask(mask);
        }
    }

    void OnClickMask(GameObject go)
    {
        if (DialogOverCallBack != null)
            DialogOverCallBack();
        UIMgr.Single().DestroyUI<UITwoPersonSpeak>();
    }
    IEnumerator PlayDialog(List<string> list)
    {
        yield return null;
        TweenTransform tt = null;
        for (int i = 0; i < list.Count; i++)
        {
            // Hiding both bubbles on each line leaves only the current speaker visible.
            rightLabel.transform.parent.gameObject.SetActive(false);
            leftLabel.transform.parent.gameObject.SetActive(false);
            item = DialogueItem.get().GetData(list[i]);
            // The returned value becomes the wait before the next line, so each line lasts as long
            // as this call reports.
            float time = CClientApp.get().SoundMgr.playBackValue(item.Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);

            // Even indexes speak on the left and odd ones on the right: 0, 2 and 4 go left; 1 and
            // 3 go right.
            if ((i & 1) == 0)
            {
                leftLabel.text = UITools.FilterString(item.Content);
                leftLabel.transform.parent.gameObject.SetActive(true);
                tt = leftLabel.transform.parent.GetComponent<TweenTransform>();
            }
            else
            {
                rightLabel.text = UITools.FilterString(item.Content);
                rightLabel.transform.parent.gameObject.SetActive(true);
                tt = rightLabel.transform.parent.GetComponent<TweenTransform>();
            }
            if (tt != null)
            {
                tt.enabled = true;
                // Restarting the tween replays the bubble's entrance even when the same side
                // speaks twice in a row.
                tt.ResetToBeginning();
                tt.PlayForward();
            }
            yield return new WaitForSeconds(time);
        }
        // Enabling the mask here lets a tap end the dialogue only after the last line. The Clound
        // child of whichever bubble is still visible is then animated and framed by a corner
        // border.
        UIEventListener.Get(mask).onClick = OnClickMask;
        GameObject go = null;
        if (leftLabel.transform.parent.gameObject.activeSelf)
        {
            go = leftLabel.transform.parent.FindChild("back").FindChild("Clound").gameObject;
            UITools.playAnimation(go);
        }
        else if (rightLabel.transform.parent.gameObject.activeSelf)
        {
            go = rightLabel.transform.parent.FindChild("back").FindChild("Clound").gameObject;
            UITools.playAnimation(go);
        }
        UIMgr.Single().CreateUICornerBorder(go);
    }

    public IEnumerator PlayDialog(List<DialogOrder> list)
    {
        yield return null;
        TweenTransform tt = null;
        for (int i = 0; i < list.Count; i++)
        {
            DialogOrder dp = list[i];
            rightLabel.transform.parent.gameObject.SetActive(false);
            leftLabel.transform.parent.gameObject.SetActive(false);
            item = DialogueItem.get().GetData(dp.dialogID);

            float time = CClientApp.get().SoundMgr.playBackValue(item.Music, _eSoundLayer.LayerNormal, BundleLoadType.LoadChapterMusic, string.Empty);

            if (dp.isLeft)
            {
                leftLabel.text = UITools.FilterString(item.Content);
                leftLabel.transform.parent.gameObject.SetActive(true);
                tt = leftLabel.transform.parent.GetComponent<TweenTransform>();
            }
            else
            {
                rightLabel.text = UITools.FilterString(item.Content);
                rightLabel.transform.parent.gameObject.SetActive(true);
                tt = rightLabel.transform.parent.GetComponent<TweenTransform>();
            }

            if (tt != null)
            {
                tt.enabled = true;
                tt.ResetToBeginning();
                tt.PlayForward();
            }
            yield return new WaitForSeconds(time);
        }
        UIEventListener.Get(mask).onClick = OnClickMask;
        // The last shown bubble's tween object gets a corner border here, before its Clound child
        // gets one below.
        UIMgr.Single().CreateUICornerBorder(tt.gameObject,false);
        GameObject go = null;
        if (leftLabel.transform.parent.gameObject.activeSelf)
        {
            go = leftLabel.transform.parent.FindChild("back").FindChild("Clound").gameObject;
            UITools.playAnimation(go);
        }
        else if (rightLabel.transform.parent.gameObject.activeSelf)
        {
            go = rightLabel.transform.parent.FindChild("back").FindChild("Clound").gameObject;
            UITools.playAnimation(go);
        }else
        {
            Debug.Log("----------- null ------------");
        }
        UIMgr.Single().CreateUICornerBorder(go);
    }
    void OnDestroy()
    {
        StopCoroutine("PlayDialog");
    }
}

/// <summary>
/// Pairs a DialogueItem id with the side that speaks it, for use by PlayDialogueOrder.
/// </summary>
public class DialogOrder
{
    public string dialogID;
    public bool isLeft;
    public DialogOrder(string _dialogId,bool _isLeft)
    {
        this.dialogID = _dialogId;
        this.isLeft = _isLeft;
    }
}
