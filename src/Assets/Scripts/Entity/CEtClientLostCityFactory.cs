/*
 * Factory for the EtLostCity entity type: createEntity builds a CEtClientLostCity from the load
 * request's guid, and its type id and name match those set by that entity's constructor.
 */
using UnityEngine;
using Eb;

public class CEtClientLostCityFactory : CEntityFactory
{

    public override short getEntityType()
    {
        return (short)_eEtType.EtLostCity;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtLostCity.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientLostCity et = new CEtClientLostCity(load_data.entity_guid);
        return et;

    }
}
