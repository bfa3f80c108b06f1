/*
 * Holds the lost-city level table as a lazily created singleton dictionary keyed by level ID.
 * loadData rebuilds it from an XML list, and GetData looks up one entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class LostCityLevelConfig : Dictionary<string, LostCityLevelData> {
    static LostCityLevelConfig mInstant;
    public static LostCityLevelConfig Instance { 
        get {
            if (mInstant == null)
            {
                mInstant = new LostCityLevelConfig();
            }
            return mInstant;
        }
    }

    public LostCityLevelData GetData(string id)
    {
        LostCityLevelData res;
        if (this.TryGetValue(id, out res))
        {
        }
        else
        {
            // On a miss the error is logged and res keeps its default. LostCityLevelData goes
            // through DataLoader, which only accepts structs, so callers get a zero-valued struct.
            Debug.LogError("没有找到对应的ID");
        }
        return res;
    }
    
    public void loadData(List<LostCityLevelData> p_list)
    {
        // The table is cleared before the null check, so a null list leaves it empty rather than
        // keeping old data.
        this.Clear();
        if(p_list == null)
        {
            Debug.LogError("LostCityLevelData 输入列表为空！");
            return;
        }
        foreach(LostCityLevelData mData in p_list)
        {
            // Add throws if two rows share an ID.
            this.Add(mData.ID, mData);
        }
    }

    public void SetLeverData()
    {
        LostCityLevelData Cherry = new LostCityLevelData();
        //start
        int pastureExpOffset = 100;
        int pastureExpCoefficient = 1000;
        int towerExpOffset = 100;
        int peakGrade = 1;
        //抵达积分
        float towerExp = pastureExpCoefficient * Mathf.Pow(peakGrade - 1, 1.2f);
        //击杀积分
        float playerKillExp = towerExpOffset * Mathf.Pow(peakGrade - 1, 1.2f);
        //击杀榜积分
        float playerKillExpList = playerKillExp * 5 - 1;
        //推进一层耗时
        float pushFloorCost = towerExp / Cherry.FailedTimes + 1;
    }    
}
