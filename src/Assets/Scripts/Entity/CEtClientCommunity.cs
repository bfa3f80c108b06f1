/*
 * Lets the entity manager build community entities: the factory reports the EtCommunity type code
 * and name, and createEntity returns a new CEtClientCommunity built from the request's guid.
 */
using UnityEngine;
using Eb;

/// <summary>
/// 客户端社交实体 工厂
/// </summary>
public class CEtClientCommunityFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtCommunity; }
    public override string getEntityTypeString() {
        return _eEtType.EtCommunity.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientCommunity rt = new CEtClientCommunity(load_data.entity_guid);
        return rt;
    }
}
