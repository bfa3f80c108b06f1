/*
 * Drawing-board entity that lives under the lobby and switches the app to the painting scene when
 * asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eb;
using UnityEngine;

public class CEtClientDrawBoard : CEntity
{
    public CEtClientDrawBoard(string guid)
    {
        mEntityType = (short)_eEtType.EtDrawBoard;
        mEntityTypeStr = _eEtType.EtDrawBoard.ToString();
    }
    
    public override void Create()
    {
        
    }

    public override void init()
    {
        // Registering here is what lets MSG_OPEN_MOBILE_PAINT posts reach handleMsg; the lobby
        // entity must already exist, since the parent is looked up by type.
        regMsg((int)_eEntityMsg.MSG_OPEN_MOBILE_PAINT);

        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtLobby);
        setParent(parent);
    }

    public override void update(float elapsed_tm)
    {
        
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
        if (msg_id == (int)_eEntityMsg.MSG_OPEN_MOBILE_PAINT)
        {
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
            Application.LoadLevel("MobilePaint");
            
        }
    }

    public override void release() {
        // Closing the entity also removes the draw panel UI, so the panel does not outlive the
        // board.
        UIMgr.Single().DestroyUI<UIDrawPanel>();
    }
    
}
