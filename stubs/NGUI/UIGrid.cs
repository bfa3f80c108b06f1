// Stand-in for NGUI 3.x UIGrid, written for this project from its callers.
// Reposition lays the children out in cells, row by row (NGUI's Horizontal arrangement,
// TopLeft pivot, no sorting): cellWidth apart along x, cellHeight apart down y, maxPerLine per row.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    protected virtual void Start()
    {
        Reposition();
    }

    public virtual void Reposition()
    {
        List<Transform> list = new List<Transform>();
        Transform myTrans = transform;
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (t != null && t.gameObject.activeSelf) list.Add(t);   // inactive children take no cell
        }

        int x = 0, y = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            Transform t = list[i];
            float depth = t.localPosition.z;
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}
