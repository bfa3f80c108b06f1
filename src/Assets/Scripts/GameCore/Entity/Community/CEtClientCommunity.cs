/*
 * Community entity that only records its type and, in Create, attaches itself under the first
 * EtLobby entity; every other lifecycle method is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using Eb;

public class CEtClientCommunity : CEntity
{
    public CEtClientCommunity(string guid)
        : base()
    {
        mEntityType = (short)_eEtType.EtCommunity;
        mEntityTypeStr = _eEtType.EtCommunity.ToString();
    }

    public override void Create()
    {
		// An EtLobby entity must exist when Create runs, or this lookup finds no parent.
		CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtLobby);
        setParent(parent);
    }

    public override void init()
    {
    }

    public override void release()
    {
    }
    public override void update(float elapsed_tm)
    {
       
    }
    public override void handleMsg(int msg_id, List<object> vec_param)
    {

    }
}
