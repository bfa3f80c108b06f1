/*
 * Tutorial sequencer attached to the player entity. init fills a queue with three step keys. Each
 * MSG_SHOW_GUIDE message takes the next key and turns on the guide overlay of the matching screen,
 * creating that screen if needed. The steps therefore run strictly in the order lobby, PK map, PK
 * result, one per message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eb;
using UnityEngine;

public class CEtClientGuide : CEntity
{
    
    public Queue<string> mGuideQueue = new Queue<string>();
    public CEtClientGuide(string guid)
    {
        mEntityType = (short)_eEtType.EtGuide;
        mEntityTypeStr = _eEtType.EtGuide.ToString();
    }
    
    public override void Create()
    {
        
    }

    public override void init()
    {
        regMsg((int)_eEntityMsg.MSG_SHOW_GUIDE);

        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtPlayer);
        setParent(parent);
        List<string> list = new List<string>();
        list.Add("a");
        list.Add("b");
        list.Add("c");
        for (int i = 0; i < list.Count; i++)
        {
            mGuideQueue.Enqueue(list[i]);
        }
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
        // Once all three keys are used the queue is empty and further guide messages are ignored;
        // a dequeued key that matches none of the branches is consumed with no effect.
        if (msg_id == (int)_eEntityMsg.MSG_SHOW_GUIDE && mGuideQueue.Count > 0)
        {

           string str = mGuideQueue.Dequeue();
           if (str.Equals("a"))
           {
               UILobby lobby =   UIMgr.Single().CreateOrGetUI<UILobby>(ClientGlobalData.UIPrefabPath + "UILobby");
               lobby.showGuide(true);
           }
           else if (str.Equals("b"))
           {
               UIPKMap pk_map = UIMgr.Single().CreateOrGetUI<UIPKMap>(ClientGlobalData.UIPrefabPath + "UIPKMap");
               pk_map.showGuide(true);
           }
           else if (str.Equals("c"))
           {
               UIPKResult result = UIMgr.Single().CreateOrGetUI<UIPKResult>(ClientGlobalData.UIPrefabPath + "UIPKResult");
               result.showGuide(true);
           }
        }
    }
}
