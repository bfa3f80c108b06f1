/*
 * Lets the entity manager build the login entity: the factory reports the EtLogin type code and
 * name and passes along the request's guid.
 */
using Eb;

public class CEtClientLoginFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtLogin; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtLogin.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientLogin rt = new CEtClientLogin(load_data.entity_guid);
        return rt;
    }
}
