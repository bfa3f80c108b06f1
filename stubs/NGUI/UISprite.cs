// Stand-in for NGUI 3.x UISprite, UIAtlas and UISpriteData, written for this project from its callers.
// A sprite keeps its atlas and sprite name; the host's scene text shows it as: sprite NAME (and fill F below 1).
using System.Collections.Generic;
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [HideInInspector][SerializeField] UIAtlas mAtlas;
    [HideInInspector][SerializeField] string mSpriteName = "";

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value ?? ""; }
    }

    // As NGUI: the widget takes the size of its sprite in the atlas (padding included).
    public void MakePixelPerfect()
    {
        if (mAtlas == null || string.IsNullOrEmpty(mSpriteName)) return;
        UISpriteData sp = mAtlas.GetSprite(mSpriteName);
        if (sp == null) return;
        width = sp.width + sp.paddingLeft + sp.paddingRight;
        height = sp.height + sp.paddingTop + sp.paddingBottom;
    }

    protected internal override string HostDescribe()
    {
        string fill = fillAmount < 1f ? "fill " + fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : null;
        if (string.IsNullOrEmpty(mSpriteName)) return fill;
        return fill == null ? "sprite " + mSpriteName : "sprite " + mSpriteName + "; " + fill;
    }
}

public class UISpriteData
{
    public string name = "";
    public int width = 0;
    public int height = 0;
    public int paddingLeft = 0;
    public int paddingRight = 0;
    public int paddingTop = 0;
    public int paddingBottom = 0;
}

public class UIAtlas : MonoBehaviour
{
    // The atlas art is not shipped: a sprite asked for by name is a blank placeholder entry
    // (100 x 100, no padding), kept so that later look-ups return the same data.
    List<UISpriteData> mSprites = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        for (int i = 0; i < mSprites.Count; ++i)
            if (mSprites[i].name == name) return mSprites[i];
        UISpriteData sp = new UISpriteData { name = name, width = 100, height = 100 };
        mSprites.Add(sp);
        return sp;
    }
}
