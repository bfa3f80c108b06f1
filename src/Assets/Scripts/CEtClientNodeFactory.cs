/*
 * Factory for the EtNode type: it reports that type as a number and as a string, and builds a
 * CEtClientNode from the load request's guid.
 */
using Eb;

public class CEtClientNodeFactory : CEntityFactory
{
    public CEtClientNodeFactory()
    { }

    public override short getEntityType()
    {
        return (short)global::_eEtType.EtNode;
    }

    public override string getEntityTypeString()
    {
        return global::_eEtType.EtNode.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientNode etApp = new CEtClientNode(load_data.entity_guid);
        return etApp;
    }

}
