using UnityEngine;

/// <summary>
/// 飞行特效: 从出发物体飞到目标物体(有 TargetPos 子节点则飞到那里), 到达时通知命中特效(MSG_POST_HERO_EFFECT);
/// 飞到妖魔处是一次攻击的最后一段, 命中表现之后通知下一步(MSG_POST_ANIMATION_NEXT, 结算血量), 然后销毁
/// </summary>
public class MoveControl : MonoBehaviour
{
    public float moveTime = 1f;     //飞行时长(秒)
    private Transform mFrom;
    private Transform mTo;
    private bool mIsRight;          //答对: 飞向英雄再飞向敌人; 答错: 敌人打英雄
    private bool mToHero;           //飞向英雄(答对的第一段)
    private bool mArrived;
    private float mTime;

    public void Init(GameObject from, GameObject to, bool isRight)
    {
        mFrom = GetTargetPos(from);
        mTo = GetTargetPos(to);
        mIsRight = isRight;
        mToHero = to != null && to.GetComponents<UIHeroItem>().Length > 0;
        mTime = 0;
        if (mFrom != null)
        {
            transform.position = mFrom.position;
        }
    }

    private Transform GetTargetPos(GameObject go)
    {
        if (go == null)
        {
            return null;
        }
        Transform pos = go.transform.FindChild("TargetPos");
        return pos != null ? pos : go.transform;
    }

    void Update()
    {
        if (mTo == null)
        {
            return;
        }
        mTime += Time.deltaTime;
        if (!mArrived)
        {
            Vector3 start = mFrom != null ? mFrom.position : transform.position;
            transform.position = Vector3.Lerp(start, mTo.position, Mathf.Clamp01(mTime / moveTime));
            if (mTime >= moveTime)
            {
                mArrived = true;
                mTime = 0;
                UIMgr.Single().postMsg((int)_eMsgType.MSG_POST_HERO_EFFECT);
                if (mToHero)
                {
                    mTo = null;
                    Destroy(gameObject);
                }
            }
        }
        else if (mTime >= moveTime)
        {
            mTo = null;
            UIMgr.Single().postMsg((int)_eMsgType.MSG_POST_ANIMATION_NEXT);
            Destroy(gameObject);
        }
    }
}
