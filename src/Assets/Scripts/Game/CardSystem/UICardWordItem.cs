/*
 * Shows one word card in one of two modes picked by isOracle, and opens a description view for the
 * stored data when the card itself is clicked. InitData must run before a click, since the click
 * passes on the data it saved.
 */
using UnityEngine;

public class UICardWordItemData
{
    public string ID;
    public string wordName;
    public string pingYing;
    public string cardBgSpriteName;
    public string wordSpriteName;
    public string wordDescSpriteName;
    public string wordOracleSpriteName;
    public string wordEntitySpriteName;
    public string leftDesc;
    public string rightDesc;
    public bool   isOracle;

}

public class UICardWordItem : MonoBehaviour
{
    public UISprite bg;
    public UISprite wordSprite;
    public UISprite wordDesSprite;
    public UILabel wordLabel;
    public UILabel oraclePinYinLable;


    private UICardWordItemData data;
    void Start()
    {
        UiHelper.onClick(HandleClickButton,this.gameObject);
    }

    public void InitData(UICardWordItemData _data)
    {
        this.data = _data;
        // Oracle mode shows the oracle glyph sprite with its pinyin label and hides the plain word
        // label; the atlas is chosen from the glyph's sprite name.
        if (this.data.isOracle)
        {
            this.wordLabel.gameObject.SetActive(false);
            this.wordDesSprite.gameObject.SetActive(false);
            this.wordSprite.gameObject.SetActive(true);
            this.oraclePinYinLable.gameObject.SetActive(true);
            this.wordSprite.spriteName = _data.wordOracleSpriteName;
            this.oraclePinYinLable.text = _data.pingYing;
            UIAtlas atlas = AtlasManager.Instance.GetOracleAtlasList(_data.wordOracleSpriteName);
            this.wordSprite.atlas = atlas;
        }
        else
        {
            // Plain mode shows only the word label.
            this.wordLabel.gameObject.SetActive(true);
            this.wordDesSprite.gameObject.SetActive(false);
            this.wordSprite.gameObject.SetActive(false);
            this.oraclePinYinLable.gameObject.SetActive(false);
        }

        // These run in both modes, so the label text and font are refreshed even while the label
        // is hidden, and the description sprite gets a name though it stays inactive.
        this.bg.spriteName = this.data.cardBgSpriteName;
        this.wordDesSprite.spriteName = _data.wordDescSpriteName;
        this.wordLabel.trueTypeFont = ClientRoot.get().font;
        this.wordLabel.text = _data.wordName;
    }



    public void HandleClickButton(GameObject go)
    {
        // Only clicks on this object itself open the description view.
        if(go == this.gameObject) 
        {
            UICardDes card = UIMgr.Single().CreateOrGetUI<UICardDes>(ClientGlobalData.UIPrefabPath + "UICardDes");
            card.InitData(data);
        }
    }

    void Destory()
    {
        this.bg = null;
        this.wordSprite = null;
        this.wordDesSprite = null;
    }
}
