/*
 * Runs a role-card selection screen. Start loads the label prefab, opens UICredit and posts
 * LoadLevel_MainSituation. SetResultData looks up RoleCardItems for the given keys and plays clip
 * 0 of the selection animation. The "Click1"–"Click3" triggers make card bones clickable, and each
 * click calls SelectCard. SelectCard plays the clip for the chosen card and fills all three cards.
 * The "showN" triggers reveal the name labels, and "MoveEnd" tears everything down and loads
 * "Credit_2".
 */
using UnityEngine;
using SmoothMoves;
using System.Collections.Generic;
using System;

public class Credit : MonoBehaviour {

    /// <summary>
    /// Set in Awake and cleared in Destory.
    /// </summary>
    public static Credit Instant = null;

    //选择角色动画
    public BoneAnimation SelectRoleAnim;


    UnityEngine.Object lable;
    UILabel uilabel_1;
    UILabel uilabel_2;
    UILabel uilabel_3;
    
    /// <summary>
    /// Kept in the order of the keys given to SetResultData; SetUICardImage reads items 0 to 2, so
    /// at least three are needed.
    /// </summary>
    List<RoleCardItem> RoleCardItemList = new List<RoleCardItem>();
    /// <summary>
    /// Every label the cards create is kept here so MoveEnd and Destory can destroy them all.
    /// </summary>
    List<UILabel> UiLabelList = new List<UILabel>();

    UICredit uiCredit;

    /// <summary>
    /// Refreshed from Event.current in OnGUI and read in Update to detect key presses.
    /// </summary>
    private Event e;
	/// <summary>
	/// Debounce flag: cleared after a handled key press and set again by the frame counter below.
	/// </summary>
	bool isOk = true;
    /// <summary>
    /// Counts Update calls, not seconds.
    /// </summary>
    private int deltaTime=0;
    private bool CanClick;

    public void Awake()
    {
        Instant = this;
    }
    void Start()
    {

        UITools.ReleaseMemory();

        // Label prefab that each card's name label is instantiated from.
        lable = Resources.Load("GUI/Prefabs/Label");

        uiCredit = UIMgr.Single().CreateOrGetUI<UICredit>(ClientGlobalData.UIPrefabPath + "UICredit");

         e = Event.current;

       UIMgr.Single().postMsg(UIMsg.LoadLevel_MainSituation);

        Debug.Log("-----------Start----------------");

    }

    void OnGUI()
    {
          e = Event.current;
    }

    private void ShowSelectRoleAnimation()
    {
        Debug.Log("---ShowSelectRoleAnimation---");
        // The animation is loaded from Resources and placed at this object's origin only when none
        // is assigned.
        if (SelectRoleAnim == null)
        {
            Debug.Log("---ShowSelectRoleAnimation  2 ---");
            UnityEngine.Object o1 = Resources.Load("GUI/Prefabs/Select_Role_Animation");
            SelectRoleAnim = ((GameObject)(GameObject.Instantiate(o1))).GetComponent<BoneAnimation>();

            SelectRoleAnim.transform.parent = this.transform;
            SelectRoleAnim.transform.localScale = Vector3.one;
            SelectRoleAnim.transform.localPosition = Vector3.zero;
            o1 = null;
        }

        // Registered here rather than in Awake because the animation may only now exist.
        SelectRoleAnim.RegisterUserTriggerDelegate(HanldeClickCardEvent);


        //保存三张卡片的id
        List<string> listId = new List<string>();
        listId.Add("1");
        listId.Add("2");
        listId.Add("3");
    }

    public void HanldeClickCardEvent(UserTriggerEvent evt)
    {
        if (evt.tag == "Click1")
        {
           // The card bone becomes clickable through ClickCard, which passes its id to SelectCard.
           // The bone's object is also added to UICredit's buttons.
           ClickCard click = evt.boneTransform.gameObject.AddComponent<ClickCard>();
           click.OnClickCallBack = SelectCard;
           click.id = "1";

            uiCredit.buttons.Add(evt.boneTransform.gameObject);

        }
        else if (evt.tag == "Click2")
        {
            ClickCard click = evt.boneTransform.gameObject.AddComponent<ClickCard>();
            click.OnClickCallBack = SelectCard;
            click.id = "2";

            uiCredit.buttons.Add(evt.boneTransform.gameObject);
        }
        else if (evt.tag == "Click3")
        {
            ClickCard click = evt.boneTransform.gameObject.AddComponent<ClickCard>();
            click.OnClickCallBack = SelectCard;
            click.id = "3";

            uiCredit.buttons.Add(evt.boneTransform.gameObject);

        }
        else if (evt.tag == "MoveEnd")
        {
            // The whole screen ends here: the animation and all name labels are destroyed before
            // "Credit_2" loads.
            SelectRoleAnim.Stop();
            UnityEngine.Object.Destroy(SelectRoleAnim.gameObject);
            SelectRoleAnim = null;

            for (int i = 0; i < UiLabelList.Count; i++)
            {
                UILabel uiLabel = UiLabelList[i];
                if (uiLabel != null)
                {
                    UnityEngine.Object.Destroy(uiLabel.gameObject);
                    uiLabel = null;
                }
            }

            UITools.ReleaseMemory();

            Application.LoadLevel("Credit_2");
        }
        else if (evt.tag == "show1")
        {
            // uilabel_1 is created in Card1 during SelectCard, so this trigger relies on a card
            // already having been chosen.
            uilabel_1.gameObject.SetActive(true); 
        }
        else if (evt.tag == "show2")
        {
            uilabel_2.gameObject.SetActive(true); 
        }
        else if (evt.tag == "show3")
        {
            uilabel_3.gameObject.SetActive(true); 
        }
    }

    public void SetResultData(List<string> listOtherRoleCard)
    {
        Debug.Log("--------SetResultData---------");
        ShowSelectRoleAnimation();
        string result = string.Empty;
        RoleCardItemList.Clear();
        // The joined string is only logged; the role item list keeps the same order as the keys.
        foreach (string key in listOtherRoleCard)
        {
            result = result + " " + key;

            //根据key-->语言--->配置表--->取出name
            RoleCardItemList.Add(RoleCard.Instance.getRoleCardInfo(key));
        }

        Debug.Log(result);

        // Clip 0 is the opening part; clips 1–3 are played later by SelectCard.
        SelectRoleAnim.gameObject.SetActive(true);
        SelectRoleAnim.Play(0);
    }

    /// <summary>
    /// 动画选择的效果
    /// </summary>
    private void SetUICardImage(int id)
    {
        string CardBGName = "character card_yao_01";

        // Item 0 always goes to the clicked slot and is stored in Credit_ShouKa.curSelectItem.
        RoleCardItem item = RoleCardItemList[0];
        
         Credit_ShouKa.curSelectItem = item;  

        // The other slots get items 1 and 2 in slot order; for example, id 2 puts item 0 in slot
        // 2, item 1 in slot 1 and item 2 in slot 3.
        if (id == 1)
        {
            Card1(item);
            Card2(RoleCardItemList[1]);
            Card3(RoleCardItemList[2]);
        }
        else if (id == 2)
        {
            Card2(item);
            Card1(RoleCardItemList[1]);
            Card3(RoleCardItemList[2]);
        }
        else if (id == 3)
        {
            Card3(item);
            Card1(RoleCardItemList[1]);
            Card2(RoleCardItemList[2]);
        }
    }


    private void Card1(RoleCardItem item)
    {
        // Each slot has its own default sprite names, so these swaps only change that slot's
        // background and icon.
        SelectRoleAnim.SwapTexture(("RoleCard_BG001_Atlas"), ("character card_ren_01"), ("RoleCard_BG001_Atlas"), item.cardBgSpriteName);
        SelectRoleAnim.SwapTexture(("RoleCard_Icon_001_Atlas"), ("card_puTiZuShi"), item.SmothMoveroleIconSpriteAltas, item.roleIconSpriteName);

        // The name label follows the parent of "Word_01", the second word's parent is hidden, and
        // the label stays hidden until the "show1" trigger.
        UILabel Card1_1 = ((GameObject)Instantiate(lable)).GetComponent<UILabel>();
        uilabel_1 = Card1_1;
        Card1_1.transform.parent = ClientRoot.get().transform;
        Card1_1.transform.localScale = Vector3.one;
        UiLabelList.Add(Card1_1);

        Card1_1.GetComponent<FollowTarge>().target = SelectRoleAnim.GetSpriteTransform("Word_01").parent;
        SelectRoleAnim.GetSpriteTransform("Word_02").parent.gameObject.SetActive(false);

        Card1_1.text = item.name;

        uilabel_1.gameObject.SetActive(false);
    }

    private void Card2(RoleCardItem item)
    {
        // Slot 2 uses the same pattern with its own default sprites and the "word01"/"word02"
        // transforms; it is revealed by "show2".
        SelectRoleAnim.SwapTexture(("RoleCard_BG001_Atlas"), ("character card_fo_01"), ("RoleCard_BG001_Atlas"), item.cardBgSpriteName);
        SelectRoleAnim.SwapTexture(("RoleCard_Icon_001_Atlas"), ("card_gongNv"), item.SmothMoveroleIconSpriteAltas, item.roleIconSpriteName);

        UILabel Card2_1 = ((GameObject)Instantiate(lable)).GetComponent<UILabel>();
        uilabel_2 = Card2_1;
        Card2_1.transform.parent = ClientRoot.get().transform;
        Card2_1.transform.localScale = Vector3.one;
        UiLabelList.Add(Card2_1);

        Card2_1.GetComponent<FollowTarge>().target = SelectRoleAnim.GetSpriteTransform("word01").parent;
        SelectRoleAnim.GetSpriteTransform("word02").parent.gameObject.SetActive(false);
        Card2_1.text = item.name;

        uilabel_2.gameObject.SetActive(false);
    }

    private void Card3(RoleCardItem item)
    {
        // Slot 3 uses the same pattern with the "Word_LuRen_01"/"Word_LuRen_02" transforms; it is
        // revealed by "show3".
        SelectRoleAnim.SwapTexture(("RoleCard_BG001_Atlas"), ("character card_mo_01"), ("RoleCard_BG001_Atlas"), item.cardBgSpriteName);
        SelectRoleAnim.SwapTexture(("RoleCard_Icon_001_Atlas"), ("card_longWang"), (item.SmothMoveroleIconSpriteAltas), (item.roleIconSpriteName));

        UILabel Card1_1 = ((GameObject)Instantiate(lable)).GetComponent<UILabel>();
        uilabel_3 = Card1_1;
        Card1_1.transform.parent = ClientRoot.get().transform;
        Card1_1.transform.localScale = Vector3.one;
        UiLabelList.Add(Card1_1);

        Card1_1.GetComponent<FollowTarge>().target = SelectRoleAnim.GetSpriteTransform("Word_LuRen_01").parent;
        SelectRoleAnim.GetSpriteTransform("Word_LuRen_02").parent.gameObject.SetActive(false);

        Card1_1.text = item.name;

        uilabel_3.gameObject.SetActive(false);
    }

    /// <summary>
    /// 选择角色动画效果，播放对应动画（pai开动画）
    /// </summary>
    /// <param name="id"></param>
    public void SelectCard(string id)  // id:1,2,3
    {
        // The id is both the clip index and the slot number, so "2" plays clip 2 and fills slot 2
        // with the first role item.
        SelectRoleAnim.Play(int.Parse(id));
        SetUICardImage(int.Parse(id));
    }

    public void Update()
    {
        if (e!=null && (e.isKey))
        {
            // Any of these keys or buttons triggers at most once per debounce window. It does so
            // only while this object has a BoxCollider2D, and then calls OnMouseDown.
            if (e.keyCode == (KeyCode)10 || Input.GetButtonUp("Space") || e.keyCode == (KeyCode)66 || e.keyCode == (KeyCode)23 || Input.GetButtonUp("Fire1") || Input.GetButtonUp("Enter"))
            {
                if (isOk)
                {
                    if (this.GetComponent<BoxCollider2D>() != null)
                    {
                        CanClick = false;
                        this.OnMouseDown();
                    }
                    isOk = false;
                }
            }
            
        }



        // The counter runs all the time and resets every third Update, so a cleared flag comes
        // back after one to three frames.
        deltaTime = deltaTime + 1;
        if (deltaTime >= 3)
        {
            deltaTime = 0;
            isOk = true;
        }
    }
    public void OnMouseDown()
    {

    }

    //在这个界面
    public void Destory()
    {
        // Destroys the selection animation and every tracked label and drops the prefab reference.
        Instant = null;

        if (SelectRoleAnim != null)
        {
            Destroy(SelectRoleAnim.gameObject);
        }
        SelectRoleAnim = null;


        foreach (UILabel uiLabel in UiLabelList)
        {
            if (uiLabel != null) {
                Destroy(uiLabel.gameObject);
            }
        }

        if (lable != null)
        {
            lable = null;
        }
    }

    void OnDestroy()
    {
        // Runs the same cleanup when this component is destroyed.
        Destory();
    }
}
