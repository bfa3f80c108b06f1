using UnityEngine;

/// <summary>
/// 屏幕适配工具: 取当前屏幕的像素宽高
/// </summary>
public class NGUIScreenAjustTools
{
    private static NGUIScreenAjustTools instance;

    public static NGUIScreenAjustTools get()
    {
        if (instance == null)
        {
            instance = new NGUIScreenAjustTools();
        }
        return instance;
    }

    public int GetWidth()
    {
        return Screen.width;
    }

    public int getHeight()
    {
        return Screen.height;
    }
}
