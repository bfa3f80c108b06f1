/*
 * Lets the entity manager build the guide entity: the factory reports the EtGuide type code and
 * name and passes along the request's guid.
 */
using Eb;

public class CEtClientGuideFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtGuide; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtGuide.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientGuide rt = new CEtClientGuide(load_data.entity_guid);
        return rt;
    }
}
