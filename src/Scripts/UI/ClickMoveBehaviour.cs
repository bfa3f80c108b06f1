using UnityEngine;

/// <summary>
/// 点击移动: UIScrollView 地图拖动效果不理想, 关闭拖动, 地图改由左右按钮按页滑动(UIGrid 位置由界面设置)
/// </summary>
public class ClickMoveBehaviour : MonoBehaviour
{
    private UIScrollView mScrollView;
    private UIGrid mGrid;

    public void init(UIScrollView scroll_view, UIGrid grid)
    {
        mScrollView = scroll_view;
        mGrid = grid;
        if (mScrollView != null)
        {
            mScrollView.enabled = false;
        }
    }
}
