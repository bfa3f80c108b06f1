// Stand-in for NGUI 3.x UITexture, written for this project from its callers.
// Keeps its texture; the host's scene text shows it as: texture NAME.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [HideInInspector][SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

    protected internal override string HostDescribe()
    {
        return mTexture != null ? "texture " + mTexture.name : null;
    }
}
