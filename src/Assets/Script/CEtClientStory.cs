/*
 * Story entity. On init it attaches under the first main-line entity and sets the books' story
 * statuses from the latest completed chapter. An enter-story message stops the background sound
 * layer, sets playerState to 6, opens the bookshelf panel from the story prefab path and closes
 * the lobby. Releasing the entity closes the bookshelf.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Eb;
/// <summary>
/// 客户端故事实体
/// </summary>
public class CEtClientStory : CEntity
{
    public CEtClientStory(string guid)
    {
        mEntityType = _eEtType.EtStory;
        mEntityTypeStr = _eEtType.EtStory.ToString();
    }

    public override void Create()
    {
    }

    //--------------------------------------------------------------------------
    public override void init()
    {
        regMsg(_MSG_DEFINE_.MSG_OP_ENTER_STORY);

        CEntity mainLineEntity = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtMainLine);
        setParent(mainLineEntity, -1);
        // Statuses are set only here, at init, from the latest completed chapter at that moment.
        BooksManager.Instance.InitStorysStatus(PlayerData.latestCompleteChapter);
    }

    //--------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {
    }

    //--------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        switch (msg_id)
        {
            case _MSG_DEFINE_.MSG_OP_ENTER_STORY:
                {
                    // The sound is stopped and the bookshelf created before the lobby is
                    // destroyed.
                    CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
                    ClientGlobalData.playerState = 6;
                    UIMgr.Single().CreateOrGetUI<UIBookShelf>(ClientGlobalData.StoryPrefabPath + "UIBookShelf");
                    //关闭主界面
                    UIMgr.Single().DestroyUI<UILobby>();
                    break;
                }
        }
    }

    public override void release()
    {
        UIMgr.Single().DestroyUI<UIBookShelf>();
    }
}


//------------------------------------------------------------------------------
/// <summary>
/// 客户端故事实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientStoryFactory : CEntityFactory
{
    public CEtClientStoryFactory()
    {
    }

    public override short getEntityType()
    {
        return (short)_eEtType.EtStory;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtStory.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        // Only entity_guid from the load request is used.
        CEtClientStory entity = new CEtClientStory(load_data.entity_guid);
        return entity;
    }
}
