/*
 * Defines the app entity and its factory. On init the entity attaches itself under the first
 * EtRoot entity, then asks the entity manager for the data-analysis, account and launch entities,
 * in that order. Its Create, update and message handling are empty.
 */
using UnityEngine;
using System.Collections.Generic;
using Eb;

public class CEtClientApp : CEntity
{
    public CEtClientApp(string guid)
        : base()
    {
        mEntityType = (short)_eEtType.EtApp;
        mEntityTypeStr = _eEtType.EtApp.ToString();
    }

    public override void Create()
    {
        
    }

    public override void init()
    {
		CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtRoot);
        setParent(parent);
        // Children are requested only after setParent; the account entity finds its own parent by
        // searching for the first EtApp entity.
        mEntityMgr.askCreateEntity(_eEtType.EtDataAnalysis);//数据分析
	    mEntityMgr.askCreateEntity(_eEtType.EtAccount);
		mEntityMgr.askCreateEntity(_eEtType.EtLaunch);
        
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

public class CEtClientAppFactory : CEntityFactory
{
    public CEtClientAppFactory()
        : base()
    {

    }
    public override short getEntityType()
    {

        return (short)_eEtType.EtApp;

    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtApp.ToString();
    }
    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientApp entity = new CEtClientApp(load_data.entity_guid);
        return entity;
    }

}
