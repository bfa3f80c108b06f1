/*
 * Loads the texture/big_map resource into the UITexture t at startup.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    public UITexture t;

    void Start()
    {
        Texture tex = Resources.Load("texture/big_map") as Texture;
        t.mainTexture = tex;
    }

    void Update()
    {
    }
}
