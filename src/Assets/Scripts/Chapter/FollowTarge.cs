using UnityEngine;

/// <summary>
/// 让 UI（NGUI 标签）跟随场景中的物体（骨骼）
/// </summary>
public class FollowTarge : MonoBehaviour
{
    public Transform target;    //跟随的目标
    public bool IsRotate;       //是否跟随旋转

    void LateUpdate()
    {
        if (target == null || Camera.main == null || UICamera.mainCamera == null)
        {
            return;
        }
        Vector3 pt = Camera.main.WorldToScreenPoint(target.position);
        Vector3 ff = UICamera.mainCamera.ScreenToWorldPoint(pt);
        transform.position = new Vector3(ff.x, ff.y, 0);
        if (IsRotate)
        {
            transform.rotation = target.rotation;
        }
    }
}
