/*
 * Shows one map chapter entry with its icon and a buy button whose text follows the purchase
 * status. A click on the button or the entry, for an unpaid chapter, checks that earlier chapters
 * were bought, may ask to confirm the combined purchase of the last two, and then posts a
 * SELECT_HERO message with the payment id.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIMapInfoItem : MonoBehaviour
{
    public GameObject mIconSprite;
    public GameObject mNameSprite;
    public GameObject mNameSpriteShader;
    public GameObject mPayBtn;
    public GameObject mBtnText;
    BigMapItem mData;
    List<PaymentData> mPaymentDatas;


    public void Awake()
    {
        UiHelper.onClick(PayClick, mPayBtn, gameObject);
    }

    public void InitData(BigMapItem data, List<PaymentData> payment_datas)
    {
        mData = data;
        mIconSprite.GetComponent<UISprite>().spriteName = data.IconSpriteName;
        mIconSprite.GetComponent<UISprite>().MakePixelPerfect();

        setBtnText(data.Status);
        mPaymentDatas = payment_datas;
    }

    // 设置按钮上的text
    private void setBtnText(bool status)
    {
        // Bought: ID 1 reads as the free chapter, others as bought. Not bought: ID 0 shows the
        // price from ModuleVisibleStateData, ID 14 shows 25 yuan, others 18 yuan.
        if (status == true)
        {
            // 第一章
            if (mData.ID == 1)
            {
                mBtnText.GetComponent<UILabel>().text = "免费章节";
            }
            else
            {
                mBtnText.GetComponent<UILabel>().text = "已购买";
            }
        }
        else
        {
            if (mData.ID == 0)
            {
                mBtnText.GetComponent<UILabel>().text = "购买(" + ModuleVisibleStateData.Instance.PayPrice + "元)";
            }
            else if (mData.ID == 14)
            {
                mBtnText.GetComponent<UILabel>().text = "购买(25元)";
            }
            else
            {
                mBtnText.GetComponent<UILabel>().text = "购买(18元)";
            }
        }
    }

    private void PayClick(GameObject obj)
    {
        // Clicks on a bought chapter do nothing.
        if (mData.Status == false)
        {
            if (obj == mPayBtn || obj == gameObject)
            {
                // 没购买且为前两回不可以购买后面的
                if (mData.ID > 0 && mData.ID < 15)
                {
                    if ((PlayerData.curPayID == 1 || PlayerData.curPayID == 11 || PlayerData.curPayID == 0) && mData.ID > 2)
                    {
                        UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "需购买前一回才能购买此回", null, null);
                        return;
                    }
                    else if (((PlayerData.curPayID > 11) && (mData.ID > PlayerData.curPayID - 10 + 1)))
                    {
                        UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "需购买前一回才能购买此回", null, null);
                        return;
                    }
                }
                // 第十四和十五回，统一付费
                if (PlayerData.curPayID == 23 && mData.ID == 14)
                {
                    UITools.showMessageBox(PromptErrorType.SelectMode, "温馨提示", "第十四和第十五回是统一购买的，合计25元，您是否购买？", pay, null);
                }
                else
                {
                    payment();
                }
            }
        }
    }

    private void pay(object o)
    {
        Debug.Log("pay");
        payment();
    }

    private void payment()
    {
        List<object> args = new List<object>();
        int id = 0;
        // The payment id is 25 for chapter 0 and chapter ID plus 10 otherwise, e.g. ID 3 sends 13.
        if (mData.ID == 0)
        {
            id = 25;
        }
        else
        {
            id = 10 + mData.ID;
        }
        args.Add(id);
        UIMgr.Single().postMsg((int)LocalMessage.SELECT_HERO, args);
    }
}
