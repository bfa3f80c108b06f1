using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 家长验证: 按住后滑动手指足够远才算通过(防止小朋友误点).
/// 通过后: 有回调则执行回调, 否则打开家长中心对应模块; 然后关闭家长验证界面.
/// </summary>
public class CheckFingerMove : MonoBehaviour
{
    public CallBackDelegate callBack;
    public int FamilyControlModuleID = 0;   //家长中心模块(消息25的参数)
    public float checkDistance = 300f;      //需要滑动的距离

    private bool isPressed = false;
    private Vector2 moveDistance = Vector2.zero;

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            isPressed = true;
            moveDistance = Vector2.zero;
        }
        else if (isPressed)
        {
            isPressed = false;
            if (Mathf.Abs(moveDistance.x) >= checkDistance || Mathf.Abs(moveDistance.y) >= checkDistance)
            {
                CheckSuccess();
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (isPressed)
        {
            moveDistance += delta;
        }
    }

    private void CheckSuccess()
    {
        CallBackDelegate cb = callBack;
        callBack = null;
        UIMgr.Single().DestroyUI<UIFamilyControl>();
        if (cb != null)
        {
            cb(null);
        }
        else
        {
            List<object> param = new List<object>();
            param.Add(FamilyControlModuleID);
            UIMgr.Single().postMsg(25, param);   //打开家长中心
        }
    }
}
