/*
 * Lobby entity, a child of the player, whose init builds the lobby. It spawns the lobby's
 * sub-entities, closes the login and welcome screens, resets small-map locks and opens the lobby
 * UI. It then decides the monkey position, the mask and the first-run introduction. After that it
 * only answers MSG_SHOW_SMALL_MAP, opening the small map for a round index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eb;
using UnityEngine;

public class CEtClientLobby : CEntity
{
    
    public CEtClientLobby(string guid)
    {
        mEntityType = (short)_eEtType.EtLobby;
        mEntityTypeStr = _eEtType.EtLobby.ToString();
    }

    public override void Create()
    {
        
    }

    public override void init()
    {
        Debug.LogWarning("CEtClientLobby::   init()::");
        regMsg((int)_eEntityMsg.MSG_SHOW_SMALL_MAP);
        CEntity parent = CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtPlayer);

        // A missing player is only logged; setParent still runs with null.
        if (parent == null)
        {
            Debug.LogError("EtPlayer is null");
        }
        setParent(parent);
        // Each request creates one child feature entity; the draw board, for example, makes itself
        // a child of this lobby in its own init.
        mEntityMgr.askCreateEntity(_eEtType.EtSmallMap);
        mEntityMgr.askCreateEntity(_eEtType.EtMainLine);
        mEntityMgr.askCreateEntity(_eEtType.EtInviteFriends);
        mEntityMgr.askCreateEntity(_eEtType.EtLostCity);//迷失之城
        mEntityMgr.askCreateEntity(_eEtType.EtStory);//绘本
        mEntityMgr.askCreateEntity(_eEtType.EtDrawBoard);//画板

        UIMgr.Single().DestroyUI<UILogin>();
        MainLineSmallMap.Instance.InitMainLineSmallMapItemStatus(MainLineSmallMapItemStatus.Locked);
        MainLineSmallMap.Instance.RestChapterPermission("CEtClientLobby");

        // The launch entity is expected to exist, since the cast result is used directly to hide
        // the welcome screen.
        CEtClientLaunch launch = (CEtClientLaunch)CClientApp.get().EntityMgr.findFirstEntity((short)_eEtType.EtLaunch);
        launch.CloseWelcomeView();

        UILobby lobby = UIMgr.Single().CreateOrGetUI<UILobby>(ClientGlobalData.UIPrefabPath + "UILobby");
        // Test users, and players who have not played today, get their monkey placed: by chapter
        // on TV sets, by round elsewhere.
        if (PlayerData.isTestUser || !PlayerData.IsTodayPlay()) //初次进入大厅位置
        {
            if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
            {
                lobby.InitMonkeyPositionByChapter(PlayerData.curPlayChapterIndex);
            }
            else
            {
                lobby.InitMonkeyPosition(PlayerData.curRoundIndex);
            }
        }
        lobby.SetUserData(PlayerData.nickName, PlayerData.headIcon,BagData.dictZiCard.Count);
        // The mask shows only off TV sets, outside test-chapter mode, and when
        // latestCompleteChapter is 0.
        if (ClientRoot.get().IsTestChapter || ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
            lobby.SetMaskVisible(false);
        else
        {
            if (PlayerData.latestCompleteChapter == 0)
            {
                lobby.SetMaskVisible(true);
            }
            else
            {
                lobby.SetMaskVisible(false);
            }
        }

        CClientApp.get().PlayCommonMusic("sound21",_eSoundLayer.LayerNormal);

        // GetInt returns 0 for an absent key, so the introduction opens once per uid: uid 42 reads
        // "42ShowIntroduce", then 1 is stored there and later visits show the PK guide instead.
        int showIntroduce = PlayerPrefs.GetInt(PlayerData.uid + "ShowIntroduce");
        if (showIntroduce == 0)
        {
            UIGameIntroduce intro =UIMgr.Single().CreateOrGetUI<UIGameIntroduce>(ClientGlobalData.UIPrefabPath + "UIGameIntroduce");
            intro.TurnPage(0);
            PlayerPrefs.SetInt( PlayerData.uid + "ShowIntroduce", 1);
        }
        else
        {
            lobby.ShowPKGuide("121");//退回来的情况下
        }

        if (ModuleVisibleStateData.Instance.IsShowActivity && ModuleVisibleStateData.Instance.IsAutoShowActivity) {
            UIMgr.Single().CreateOrGetUI<WebViewHelper>(ClientGlobalData.UIPrefabPath + "UIActivity");
        }
      
    }

    public override void update(float elapsed_tm)
    {
       
    }

    public override void handleMsg(int msg_id, List<System.Object> vec_param)
    {
        if (msg_id == (int)_eEntityMsg.MSG_SHOW_SMALL_MAP && vec_param != null)
        {
            try
            {
                // The first parameter becomes the current round even when it yields no small-map
                // items; a missing or non-numeric parameter throws, and the exception is only
                // logged.
                PlayerData.curRoundIndex = Convert.ToInt32(vec_param[0]);
                List<MainLineSmallMapItem> list = MainLineSmallMap.Instance.GetMainLineSmallInfo(PlayerData.curRoundIndex);
                if (list.Count > 0)
                {
                    UISmallMap smallMap = UIMgr.Single().CreateOrGetUI<UISmallMap>(ClientGlobalData.UIPrefabPath + "UISmallMap");
                    smallMap.InitData(list);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);
            }
            
        }
    }

    public override void release() {
        UIMgr.Single().DestroyUI<UILobby>();
        UIMgr.Single().DestroyUI<UISence>();
    }
}
