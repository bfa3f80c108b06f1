/*
 * Factory for the EtPayment type: it reports that type as a number and as a string, and builds a
 * CEtClientPayment from the load request's guid.
 */
using Eb;

public class CEtClientPaymentFactory : CEntityFactory
{
    public CEtClientPaymentFactory()
    { }

    public override short getEntityType()
    {
        return (short)global::_eEtType.EtPayment;
    }

    public override string getEntityTypeString()
    {
        return global::_eEtType.EtPayment.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientPayment etApp = new CEtClientPayment(load_data.entity_guid);
        return etApp;
    }


}
