/*
 * Lets the entity manager build the launch entity: the factory reports the EtLaunch type code and
 * name and wraps the request's guid.
 */
using Eb;

public class CEtClientLaunchFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtLaunch; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtLaunch.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientLaunch rt = new CEtClientLaunch(load_data.entity_guid);
        return rt;
    }
}
