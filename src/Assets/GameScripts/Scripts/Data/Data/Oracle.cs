/*
 * Keeps one lazily created shared instance that maps oracle ids to OracleItem objects built from a
 * list of OracleData. The dictionary stays null until loadData runs, so loadData has to be called
 * before either lookup method.
 */
using UnityEngine;
using System.Collections.Generic;

public class Oracle
{
    static Oracle instance;

    private Dictionary<string, OracleItem> dictOracle;



    private Oracle()
    {

    }

    public static Oracle Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Oracle();
            }
            return instance;
        }


    }

    /// <summary>
    /// Each call replaces earlier contents. When an id repeats, the first entry is kept and an
    /// error is logged.
    /// </summary>
    public void loadData(List<OracleData> p_list)
    {
        if (dictOracle == null)
        {
            dictOracle = new Dictionary<string, OracleItem>();
        }
        dictOracle.Clear();

        foreach (OracleData oracle_data in p_list)
        {
            if (!dictOracle.ContainsKey(oracle_data.id))
            {
                OracleItem oracle_item = new OracleItem(oracle_data);
                dictOracle.Add(oracle_data.id, oracle_item);
            }
            else
            {
                Debug.LogError("Oracle 读取数据错误");
            }
        }
    }

    /// <summary>
    /// 根据占卜游戏ID查找占卜游戏 对象
    /// </summary>
    /// <param name="oracle_id">占卜游戏ID</param>
    /// <returns></returns>
    public OracleItem GetOracleInfoById(string oracle_id)
    {
        OracleItem item = null;

        // An unknown id returns null without logging anything.
        if (dictOracle.ContainsKey(oracle_id))
        {
            if (!dictOracle.TryGetValue(oracle_id, out item))
            {
                Debug.LogError("Oracle.GetOracleInfoById() 错误 ID;:" + oracle_id);
                return null;
            }
        }

        return item;
    }



    /// <summary>
    /// Looks up the keys "Oracle_1" through "Oracle_N", where N is cur_Chapter_id. For example, 3
    /// yields Oracle_1, Oracle_2 and Oracle_3 in that order. A value of 0 or less returns an empty
    /// list, and a missing key throws KeyNotFoundException.
    /// </summary>
    public List<OracleItem> GetCurAllList(int cur_Chapter_id)
    {

        List<OracleItem> list = new List<OracleItem>();
        for (int i = 1; i <= cur_Chapter_id; i++)
        {
            OracleItem item = dictOracle["Oracle_" + i];
            list.Add(item);

        }

        return list;
    }
}
