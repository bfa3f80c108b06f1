using UnityEngine;

/// <summary>
/// 画面摇晃：挂在相机上即开始摇晃，移除（Destroy）即停止并回到原位
/// </summary>
public class ScreenShake : MonoBehaviour
{
    public float amplitude = 0.1f;  //摇晃幅度
    private Vector3 originPosition;

    void OnEnable()
    {
        originPosition = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = originPosition + new Vector3(Random.Range(-amplitude, amplitude), Random.Range(-amplitude, amplitude), 0);
    }

    void OnDisable()
    {
        transform.localPosition = originPosition;
    }
}
