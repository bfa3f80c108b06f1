using UnityEngine;
using LitJson;
using P31RestKit;

public class Chapter8_1WuKongBaiShi : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
