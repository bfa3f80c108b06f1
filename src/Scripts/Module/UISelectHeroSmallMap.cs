/*
 * One page of the hero picker: ResetGrid clears the grid and adds one hero item per entry, then
 * lays them out with the grid's own settings.
 */
using System.Collections.Generic;
using UnityEngine;

public class UISelectHeroSmallMap : MonoBehaviour
{
    public UIScrollView mUIScrollView;
    public UIGrid mUIGrid;
    // Use this for initialization
    void Start()
    {

    }
    public void ResetGrid(List<HeroItem> items)
    {
        foreach (Transform t in mUIGrid.transform)
        {
            Destroy(t.gameObject);
        }
        // DetachChildren removes the old items at once, since Destroy only takes effect at the end
        // of the frame.
        mUIGrid.transform.DetachChildren();
        foreach (HeroItem item in items)
        {
            GameObject o = Instantiate(Resources.Load(ClientGlobalData.UIPrefabPath + "Item/UIHeroItem")) as GameObject;
            UIHeroItem usehi = o.GetComponent<UIHeroItem>();
            usehi.InitData(true, item);
            usehi.SetSpriteSize();
            o.transform.parent = mUIGrid.transform;
            o.transform.localPosition = Vector3.one;
            o.transform.localScale = Vector3.one;
        }
        mUIGrid.Reposition();
    }
}
