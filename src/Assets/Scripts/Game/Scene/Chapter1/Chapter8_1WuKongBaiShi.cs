/*
 * A scene behaviour whose Start and Update bodies hold no code.
 */
using UnityEngine;
using LitJson;

public class Chapter8_1WuKongBaiShi : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
