using System.Collections;
using UnityEngine;

/// <summary>
/// 界面辅助
/// </summary>
public class UiHelper
{
    // 为各按钮设置 NGUI 点击回调
    public static void onClick(UIEventListener.VoidDelegate handler, params GameObject[] targets)
    {
        foreach (GameObject go in targets)
            if (go != null)
                UIEventListener.Get(go).onClick = handler;
    }

    // PK 图集由 PKAtlatsManager 按名取用，无需预载
    public static void InitAtlas()
    {
    }

    // 从 0..max-1 中取 count 个不重复的数（同一 seed 结果相同），小怪配置 ID 从0起
    public static ArrayList GenerateRandom(int max, int count, int seed)
    {
        ArrayList list = new ArrayList();
        System.Random random = new System.Random(seed);
        while (list.Count < count && list.Count < max)
        {
            int num = random.Next(0, max);
            if (!list.Contains(num))
                list.Add(num);
        }
        return list;
    }

    public static NGUIScreenAjustTools GetAjust()
    {
        return NGUIScreenAjustTools.get();
    }

    // 商品号（如 "pay_12_rmb"）→ 付费档位 curPayID（25 为汉字PK）
    public static int PaymentSwitcher(string product_id)
    {
        System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(product_id ?? string.Empty, "\\d+");
        return m.Success ? int.Parse(m.Value) : 0;
    }
}
