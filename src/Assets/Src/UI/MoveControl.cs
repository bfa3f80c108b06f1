using UnityEngine;

/// <summary>
/// 飞行特效: 从出发物体飞到目标物体(有 TargetPos 子节点则飞到那里), 到达后销毁
/// </summary>
public class MoveControl : MonoBehaviour
{
    public float moveTime = 1f;     //飞行时长(秒)
    private Transform mFrom;
    private Transform mTo;
    private bool mIsRight;          //答对: 飞向英雄再飞向敌人; 答错: 敌人打英雄
    private float mTime;

    public void Init(GameObject from, GameObject to, bool isRight)
    {
        mFrom = GetTargetPos(from);
        mTo = GetTargetPos(to);
        mIsRight = isRight;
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
        Vector3 start = mFrom != null ? mFrom.position : transform.position;
        transform.position = Vector3.Lerp(start, mTo.position, Mathf.Clamp01(mTime / moveTime));
        if (mTime >= moveTime)
        {
            mTo = null;
            Destroy(gameObject);
        }
    }
}
