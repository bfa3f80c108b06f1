using UnityEngine;

/// <summary>
/// 汉字卡详情: 显示卡片的字、拼音、图片和说明; 下载字音资源时显示进度
/// </summary>
public class UICardDes : UIKeyBoardBase
{
    public GameObject closeButton;
    public UISprite bg;
    public UISprite wordSprite;
    public UISprite wordDesSprite;
    public UILabel wordLabel;
    public UILabel pinYinLabel;
    public UILabel leftDescLabel;
    public UILabel rightDescLabel;
    public UILabel progressLabel;

    private UICardWordItemData data;

    void Awake()
    {
        ShowFisrtButtonEvent = ShowCloseButton;
        moveUpEvent = ShowCloseButton;
        moveDownEvent = ShowCloseButton;
        moveRightEvent = ShowCloseButton;
        moveLeftEvent = ShowCloseButton;
        triggerClickEvent = onClick;
    }

    void Start()
    {
        UiHelper.onClick(onClick, closeButton);
    }

    private GameObject ShowCloseButton()
    {
        return closeButton;
    }

    public void InitData(UICardWordItemData _data)
    {
        data = _data;
        bg.spriteName = data.cardBgSpriteName;
        wordLabel.trueTypeFont = ClientRoot.get().font;
        wordLabel.text = data.wordName;
        pinYinLabel.text = data.pingYing;
        wordDesSprite.spriteName = data.wordDescSpriteName;
        if (data.isOracle)
        {
            wordSprite.atlas = AtlasManager.Instance.GetOracleAtlasList(data.wordOracleSpriteName);
            wordSprite.spriteName = data.wordOracleSpriteName;
        }
        else
        {
            wordSprite.spriteName = data.wordEntitySpriteName;
        }
        leftDescLabel.text = data.leftDesc;
        rightDescLabel.text = data.rightDesc;
        progressLabel.gameObject.SetActive(false);
    }

    /// <summary>
    /// 字音资源下载进度 0~1
    /// </summary>
    public void SetDownloadProgress(float value)
    {
        progressLabel.gameObject.SetActive(value < 1f);
        progressLabel.text = (int)(value * 100) + "%";
    }

    private void onClick(GameObject go)
    {
        UIMgr.Single().DestroyUI<UICardDes>();
    }
}
