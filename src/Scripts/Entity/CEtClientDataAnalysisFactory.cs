/*
 * Lets the entity manager build the data analysis entity: the factory reports the EtDataAnalysis
 * type code and name and passes along the request's guid.
 */
using Eb;

public class CEtClientDataAnalysisFactory : CEntityFactory
{
    public override short getEntityType() { return (short)_eEtType.EtDataAnalysis; }
    public override string getEntityTypeString()
    {
        return _eEtType.EtDataAnalysis.ToString();
    }
    
    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientDataAnalysis rt = new CEtClientDataAnalysis(load_data.entity_guid);
        return rt;
    }
}
