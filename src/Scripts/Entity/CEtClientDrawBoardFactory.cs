/*
 * Lets the entity manager build the drawing-board entity: the factory reports the EtDrawBoard type
 * code and name and passes along the request's guid.
 */
using Eb;

public class CEtClientDrawBoardFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtDrawBoard; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtDrawBoard.ToString();
    }
    
    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientDrawBoard rt = new CEtClientDrawBoard(load_data.entity_guid);
        return rt;
    }
}
