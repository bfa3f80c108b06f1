/*
 * Root node entity of type EtNode; its init only asks the entity manager to create the EtApp
 * entity, and its other hooks do nothing.
 */
using Eb;
using System.Collections.Generic;

public class CEtClientNode : CEntity
{       

    public CEtClientNode(string guid)
    {
        mEntityType = 0;
        mEntityTypeStr = global::_eEtType.EtNode.ToString();
    }
    public override   void Create()
    {
    }
    public override  void init()
    {
        mEntityMgr.askCreateEntity(global::_eEtType.EtApp);
    }


    public override void update(float elapsed_tm)
    {
    }

    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        
    }

}
