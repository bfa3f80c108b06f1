/*
 * Shows one hero slot and reacts to clicks on the hero sprite. InitData copies the given hero into
 * its own HeroItem, sets the slot's lock markers when not in the hero select view, and sets
 * sprite, name and background; a click then posts a choose-hero message in the select view or an
 * unlock message elsewhere, or shows a notice when the slot can't be unlocked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIHeroItem : MonoBehaviour
{
    public GameObject mNotOpen;
    public GameObject mCanOpen;
    public GameObject mHeroSprite;
    public GameObject mHeroName;
    public GameObject mBG;
    public GameObject mBGKuang;
    bool mIsInSelectHeroUI = false;
    public HeroItem mHeroInfo;//自己的英雄信息
    int six_index;
    void Start()
    {
        UiHelper.onClick(ClickItem, mHeroSprite);
    }
    // 点击事件
    void ClickItem(GameObject obj)
    {
        if (obj == mHeroSprite)
        {
            // In the select view the stored hero's three flags are set to 1 before it is sent, and
            // the payload is [false, hero].
            if (mIsInSelectHeroUI == true)
            {
                List<object> hero_info = new List<object>();
                mHeroInfo.IsChoosed = 1;//是否被选择
                mHeroInfo.IsCanOpen = 1;//是否可以选择
                mHeroInfo.IsOpened = 1;//是否选择
                hero_info.Add(false);
                hero_info.Add(mHeroInfo);
                UIMgr.Single().postMsg((int)LocalMessage.GOENHERO, hero_info);//选择该英雄
            }
            else
            {
                // Outside the select view the payload is [sprite object name, hero ID, hero]; a
                // slot whose IsCanOpen isn't 1 only gets a notice.
                if (mHeroInfo != null && mHeroInfo.IsCanOpen == 1)
                {
                    List<object> hero_info = new List<object>();
                    hero_info.Add(mHeroSprite.name);
                    hero_info.Add(mHeroInfo.ID);
                    hero_info.Add(mHeroInfo);
                    UIMgr.Single().postMsg((int)LocalMessage.UIHERO_ITEM, hero_info);//解锁英雄
                }
                else
                {
                    UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "该英雄卡槽尚未解锁！", null, null);
                }
            }

        }
    }

    public void InitData(bool in_select_ui, HeroItem hero_info)
    {
        mIsInSelectHeroUI = in_select_ui;
        HeroData hero_data = new HeroData();
        hero_data.AtlasName = hero_info.AtlasName;
        hero_data.Name = hero_info.Name;
        hero_data.IsCanOpen = hero_info.IsCanOpen;
        hero_data.IsChoosed = hero_info.IsChoosed;
        hero_data.ID = hero_info.ID;
        hero_data.SpriteName = hero_info.SpriteName;
        hero_data.IsOpened = hero_info.IsOpened;
        // mHeroInfo is a new object, so flags set later in ClickItem change it and not the
        // hero_info passed in.
        mHeroInfo = new HeroItem(hero_data);

        if (!mIsInSelectHeroUI)
        {//显示解锁
            if (mHeroInfo.IsCanOpen == 1)
            {
                mCanOpen.SetActive(true);
                mNotOpen.SetActive(false);
            }
            else
            {
                mCanOpen.SetActive(false);
                mNotOpen.SetActive(true);
            }
            // An opened hero hides both markers, overriding the IsCanOpen result above.
            if (mHeroInfo.IsOpened == 1)
            {
                mCanOpen.SetActive(false);
                mNotOpen.SetActive(false);
            }
        }
        // The name label shows only in the select view.
        mHeroName.SetActive(mIsInSelectHeroUI);
        changeSprite(hero_info.AtlasName, hero_info.SpriteName, hero_info.Name);
    }

    public void changeSprite(string atlas, string sprite_name, string name)
    {
        mHeroSprite.GetComponent<UISprite>().atlas = PKAtlatsManager.Instance.GetUIAtlas(atlas);
        mHeroSprite.GetComponent<UISprite>().atlas.name = atlas;
        mHeroSprite.GetComponent<UISprite>().spriteName = sprite_name;
        mHeroName.GetComponent<UILabel>().text = name;
        changeBG();
    }
    public void changeBG()
    {
        string str = "pk0";
        string str1 = "pk00";
        // IDs above 5 share the sixth background; e.g. ID 3 gives "pk03" and "pk003", ID 8 gives
        // "pk06" and "pk006".
        if (Convert.ToInt32(mHeroInfo.ID) > 5)
        {
            str += 6;
            str1 += 6;
        }
        else
        {
            str += mHeroInfo.ID;
            str1 += mHeroInfo.ID;
        }
        mBGKuang.SetActive(true);
        mBG.GetComponent<UISprite>().spriteName = str;
        mBGKuang.GetComponent<UISprite>().spriteName = str1;
    }

    public void SetSpriteSize()
    {
        mHeroSprite.GetComponent<UISprite>().width = 92;
        mHeroSprite.GetComponent<UISprite>().height = 96;
    }

}
