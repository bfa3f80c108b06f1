/*
 * Lets the entity manager build the lobby entity: the factory reports the EtLobby type code and
 * name and passes along the request's guid.
 */
using Eb;

public class CEtClientLobbyFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtLobby; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtLobby.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientLobby rt = new CEtClientLobby(load_data.entity_guid);
        return rt;
    }
}
