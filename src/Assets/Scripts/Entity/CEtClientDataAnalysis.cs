/*
 * Analytics entity that the manager creates like any other, and that attaches itself under the
 * first EtApp entity when Create runs rather than in init. Its lifecycle hooks and tracking
 * methods have empty bodies, so callers such as login's LoadGame trigger no tracking.
 * PurchaseProduct only writes the amount to the log, and release logs at error level.
 */
using System;
using System.Collections.Generic;
using Eb;
using UnityEngine;

public class CEtClientDataAnalysis : CEntity
{
    public CEtClientDataAnalysis(string guid)
    {
        mEntityType = (short)_eEtType.EtDataAnalysis;
        mEntityTypeStr = _eEtType.EtDataAnalysis.ToString();
    }
    
    public override void Create()
    {
        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtApp);
        setParent(parent);
    }

    public override void init()
    {
    }

    public override void update(float elapsed_tm)
    {
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
    }
    public override void release() {
        Debug.LogError("------------release  CEtClientDataAnalysis---------");
    }

    //消费(SDK)--------------------------
    public void PurchaseProduct(double cash)
    {
        Debug.Log("cash = " + cash);
    }

    //开启新的关卡------------------------
    public void StartLevel(string level)
    {
    }

    public void FinishLevel(string level)
    {
    }

    //设置个人信息-----------------------
    public void SetPlayerLevel(int vip_type)
    {
    }

    public void SetUserInfo(string user_id, bool isMale)
    {
    }

    /// <summary>
    /// 自定义事件统计数据
    /// </summary>
    /// <param name="event_id"></param>
    public void CustomEvent(string event_id)
    {
        
    }
}
