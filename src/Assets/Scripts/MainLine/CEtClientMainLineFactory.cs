/*
 * Factory for the EtMainLine type: it reports that type as a number and as a string, and builds a
 * CEtClientMainLine from the load request's guid.
 */
using Eb;

public class CEtClientMainLineFactory : CEntityFactory
{
    public CEtClientMainLineFactory()
    { }

    public override short getEntityType()
    {
        return (short)global::_eEtType.EtMainLine;
    }

    public override string getEntityTypeString()
    {
        return global::_eEtType.EtMainLine.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientMainLine etApp = new CEtClientMainLine(load_data.entity_guid);
        return etApp;
    }
}
