/*
 * Drives a loading screen: a progress slider, a role card with name, icon and title, optional tip
 * text, and a confirm button. SetDownloadProgress feeds download progress into the slider and,
 * once it reports 1 with no bundle names left in PKAssetBundleManager, unlocks the confirm button,
 * whose click posts CMD_PKASSET with the current chapter's id and status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SPCmd;

public class UILoading : MonoBehaviour
{
    public UISlider slider;
	public UILabel roleCardDesn;
	public UILabel sliderProgress;
	public UISprite roleCardSprite;
	public UILabel roleNameLable;
	public UISprite roleIconSprite;
    public UILabel pressAnyKeyTips;
    public GameObject confimBtn;
    public UILabel loadingTips;

    bool mIsPKLoad;
    /// <summary>
    /// Gates the confirm click; only SetDownloadProgress sets it.
    /// </summary>
    bool mIsPKClick;
    float ToFillAmountValue = 1f;

    public void SetProgressValue(float value)
    {
        slider.value = value;
        roleCardDesn.enabled = true;
    }

    public void SetLoadingTips(string loading_tips)
    {
        loadingTips.gameObject.SetActive(true);
        loadingTips.text = loading_tips;
    }

    public void ShowPressAnyTips()
    {
        confimBtn.gameObject.SetActive(true);
        roleCardDesn.gameObject.SetActive(true);
        pressAnyKeyTips.gameObject.SetActive(false);
        UIMgr.Single().CreateUICornerBorder(confimBtn.gameObject, false, true);
    }

    public void ShowBtn()
    {
        confimBtn.gameObject.SetActive(true);
    }

	void Start()
	{
        pressAnyKeyTips.gameObject.SetActive(false);
        confimBtn.gameObject.SetActive(false);
		sliderProgress.gameObject.SetActive (true);
		slider.value = 0f;
		roleCardDesn.enabled = true;
        // Registers the confirm handler; the button itself stays hidden until ShowBtn or
        // ShowPressAnyTips activates it.
        UiHelper.onClick(OnClick, confimBtn);
	}

    void OnClick(GameObject obj)
    {
        if (obj == confimBtn)
        {
            // Clicks before the download has finished are ignored.
            if (mIsPKClick)
            {
                UiHelper.InitAtlas();
                List<System.Object> list = new List<System.Object>();
                list.Add(PlayerData.curClickChapter.chapterId);
                list.Add((int)PlayerData.curClickChapter.status);
                UIMgr.Single().postMsg((int)CMD.CMD_PKASSET, list);
            }
        }            
    }

    void Update()
    {
    }

    public void SetDownloadProgress(float value)
    {
        mIsPKLoad = true;

        ToFillAmountValue = value;

        slider.value = value;
       

        if (ToFillAmountValue >= 0.99f)
        {
            ToFillAmountValue = 1;
        }

        // Example: SetDownloadProgress(1) with no bundle names left shows a full bar and enables
        // the click; with bundle names still listed the bar drops back to 0 and the click stays
        // locked.
        if (value == 1)
        {
            if (PKAssetBundleManager.mBundleName.Count == 0)
            {
                slider.value = 1;
                mIsPKClick = true;
            }
            else
            {
                slider.value = 0;
            }
        }
    }


    public void SetRoleCardInfo(RoleCardItem item)
    {
        // The atlas is looked up by the icon sprite name before the sprite names are set; an empty
        // background name skips the whole card update, not only the background.
        if (!string.IsNullOrEmpty(item.cardBgSpriteName))
        {
			roleIconSprite.atlas = AtlasManager.Instance.GetAtlasBySpriteName(item.roleIconSpriteName);
            roleCardSprite.spriteName = item.cardBgSpriteName;
			roleIconSprite.spriteName = item.roleIconSpriteName;
            roleNameLable.text = item.name;
        }
        else
        {
            Debug.LogError("UILoading.SetRoleCardInfo item.cardBgSpriteName is null");
        }
        if (!string.IsNullOrEmpty(item.roleTitle))
        {
            roleCardDesn.text = item.roleTitle;
        }
        else
        {
            Debug.LogError("UILoading.SetRoleCardInfo item.roleTitle is null");
        }
    }
}
