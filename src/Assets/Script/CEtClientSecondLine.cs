/*
 * Side-line entity for the client. On init it attaches itself under the first EtMainLine entity
 * the manager finds. It registers no messages and does nothing on update, message or release, and
 * the paired factory builds it from a load request's guid.
 */
using UnityEngine;
using System.Collections.Generic;
using Eb;
/// <summary>
/// 客户端支线实体
/// </summary>
public class CEtClientSecondLine : CEntity
{
    public CEtClientSecondLine(string guid)
    {
        mEntityType = _eEtType.EtSecondLine;
        mEntityTypeStr = _eEtType.EtSecondLine.ToString();
    }

    public override void Create()
    {
    }

    //--------------------------------------------------------------------------
    public override void init()
    {
        // The main-line entity is looked up at init time, so it has to exist by then for the
        // parent link to point at it.
        CEntity mainLineEntity = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtMainLine);
        setParent(mainLineEntity, -1);
    }

    public override void release()
    {
    }


    //--------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {
      
    }

    //--------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
    }
}


//------------------------------------------------------------------------------
/// <summary>
/// 客户端支线实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientSecondLineFactory : CEntityFactory
{
    public CEtClientSecondLineFactory()
    {
    }

    public override short getEntityType()
    {
        return (short)_eEtType.EtSecondLine;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtSecondLine.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        // Only entity_guid is read from the load request.
        CEtClientSecondLine entity = new CEtClientSecondLine(load_data.entity_guid);
        return entity;
    }
}
