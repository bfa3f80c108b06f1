/*
 * Defines the account entity and the factory the entity manager uses to build it. The entity only
 * sets its type id and name in the constructor and, in Create, attaches itself under the first
 * EtApp entity found; its init, update and message handling are empty.
 */
using UnityEngine;
using Eb;
using System.Collections.Generic;

public class CEtClientAcount : CEntity
{
    public CEtClientAcount(string guid)
        : base()
    {
        mEntityType = (short)_eEtType.EtAccount;
        mEntityTypeStr = _eEtType.EtAccount.ToString();
    }

    public override void Create()
    {
		// An EtApp entity must already exist here; the app entity requests account creation from
		// its own init.
		CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtApp);
        setParent(parent);
    }

    public override void init()
    { 
     
    }

    public override void update(float elapsed_tm)
    {
       
    }
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        
    }

   
    public override void release()
    {
        Debug.LogError("------------release  CEtClientBagMgr---------");
    }

}

public class CEtClientAcountFactory : CEntityFactory
{
    public CEtClientAcountFactory()
        : base()
    {

    }
    public override short getEntityType()
    {

        return (short)_eEtType.EtAccount;

    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtAccount.ToString();
    }
    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientAcount entity = new CEtClientAcount(load_data.entity_guid);
        return entity;
    }

}
