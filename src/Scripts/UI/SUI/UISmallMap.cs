/*
 * Popup for the main-line map. It fills its preset chapter buttons from a list and lets keyboard
 * navigation cycle through buttons. Awake wires the navigation delegates it inherits to methods
 * here: left and right wrap around buttons, up and down return null, and a triggered button either
 * closes the window or enters its chapter. InitData needs ItemButtons assigned and no more items
 * than it holds.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主线地图通用面板
/// </summary>
public class UISmallMap : PopuUpWindow {
    public GameObject CloseButton;

    public List<GameObject> buttons;
    public UISprite mLine;
    public List<UIChapterItem> ItemButtons;

    /// <summary>
    /// 按向右键盘按下去的ID
    /// </summary>
    private int curRightOrLeftID;

    private List<MainLineSmallMapItem> list_item;
    void Awake() {
        ShowFisrtButtonEvent = ShowFisrtButton;
        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;
        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;
        triggerClickEvent = TriggerClickEvent;
        UiHelper.onClick(OnClickCloseButton, CloseButton);
        DestoryCallBack = OnDestroy;
    }

    void Start() {

    }

    public GameObject ShowFisrtButton() {
        return buttons[0];
    }

    public GameObject MoveUp() {
        return null;
    }

    public GameObject MoveDown() {
        return null;
    }

    public GameObject MoveRight() {
        curRightOrLeftID++;
        if (curRightOrLeftID >= buttons.Count) {
            curRightOrLeftID = 0;
        }
        GameObject go = buttons[curRightOrLeftID].gameObject;
        return go;
    }

    public GameObject MoveLeft() {
        curRightOrLeftID--;
        if (curRightOrLeftID < 0) {
            curRightOrLeftID = buttons.Count - 1;
        }
        GameObject go = buttons[curRightOrLeftID].gameObject;
        return go;
    }

    /// <summary>
    /// Any other button must carry a UIChapterItem. The index is reset afterwards, so the next move
    /// starts again from the first button.
    /// </summary>
    public void TriggerClickEvent(GameObject go) {
        if (go == CloseButton) {
            this.OnClickCloseButton(go);
        } else {
            go.GetComponent<UIChapterItem>().HanldeEnterChapterEvent(go);
        }

        //强制回去第一个
        curRightOrLeftID = 0;
    }

    public void InitData(List<MainLineSmallMapItem> _list_item) {
        this.list_item = _list_item;
        DalayInitData();
    }

    /// <summary>
    /// Fewer than 7 items switch to the shorter line sprite, move the first two item buttons to
    /// fixed spots and hide the unused ones; with 4 items, ItemButtons[4] onward are hidden. With 7
    /// or more items the prefab layout is kept.
    /// </summary>
    private void DalayInitData() {
        if (list_item != null) {
            for (int i = 0; i < list_item.Count; i++) {
                UIChapterItem uichapteritem = ItemButtons[i];

                uichapteritem.InitializedData(list_item[i], false);
            }

            if (list_item.Count < 7) {
                mLine.spriteName = "map_bg_line2";
                mLine.MakePixelPerfect();

                ItemButtons[0].transform.localPosition = new Vector3(-35, -15, 0);
                ItemButtons[1].transform.localPosition = new Vector3(260, 110, 0);

                for (int i = list_item.Count; i < ItemButtons.Count; i++) {
                    ItemButtons[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Plays the sound15 common sound, closes the window and puts the lobby monkey back to idle if
    /// a lobby exists.
    /// </summary>
    void OnClickCloseButton(GameObject go) {
        CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music, _eSoundLayer.LayerNormal);
        Close();

        if (UIMgr.Single().GetUI<UILobby>() != null) {
            UIMgr.Single().GetUI<UILobby>().Monkey.PlayIdleAnimation();
        }
    }

    /// <summary>
    /// Assigned to DestoryCallBack in Awake and also named as Unity's destroy message; it drops
    /// ItemButtons and unregisters the map from UIMgr.
    /// </summary>
    void OnDestroy() {
        ItemButtons = null;
        UIMgr.Single().DestroyUI<UISmallMap>();
    }
}
