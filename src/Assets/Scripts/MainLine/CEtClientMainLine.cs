/*
 * Main-line play entity, parented to the app entity, that handles chapter-end and navigation
 * messages and runs a multi-frame return to the lobby. Message 14 chooses between a role-card draw
 * and the result screen, and 15 shows the result. Messages 6 and 18 start the return, and 19 and
 * 20 restart or resume the chapter. During the return, update drains deletQueue and mCallBackQueue
 * one item per frame (stage 1) while driving the loading bar. ShowUILobby then loads a second
 * callback queue, which is drained in stage 2. OnLoadSceneComplete is attached to SceneManager.del
 * in init.
 */
using System.Collections;
using Eb;
using System.Collections.Generic;
using System;

public class CEtClientMainLine : CEntity
{
    /// <summary>
    /// UI names destroyed one per frame in stage 1 through DestoryUI.
    /// </summary>
    Queue<string> deletQueue = new Queue<string>();
    /// <summary>
    /// Steps run one per frame; a null entry does nothing but uses up a frame and counts toward
    /// loading progress.
    /// </summary>
    Queue<CallBackDelegateEvent> mCallBackQueue = new Queue<CallBackDelegateEvent>();

    /// <summary>
    /// Stage 1 runs first. Stage 2 runs only after stage 1 has turned itself off and ShowUILobby
    /// has set this flag.
    /// </summary>
    bool ReturnLobbyStep_1;
    bool ReturnLobbyStep_2;
    int totalNum;
    int curNum;
    public CEtClientMainLine(string guid)
    {
        mEntityType = 10;
        mEntityTypeStr = global::_eEtType.EtMainLine.ToString();
    }
    public override  void Create()
    {
    }


    public override void init()
    {
        regMsg(6);
        regMsg(14);
        regMsg(15);
        regMsg(18);
        regMsg(19);
        regMsg(20);
        CEntity Final_Entitis = CClientApp.get().EntityMgr.findFirstEntity((short)global::_eEtType.EtApp);
        setParent(Final_Entitis, -1);
        SceneManager.del += new SceneManager.SceneManagerDelegate(OnLoadSceneComplete);
    }

    public override void update(float elapsed_tm)
    {
        if (ReturnLobbyStep_1)
            GoToLobby_1_Update();
        else if (ReturnLobbyStep_2)
            GoToLobby_2_Update();
    }

    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        if (msg_id == 6)
        {
            ExitMainLine();
        }
        else if (msg_id == 14)
        {
            UnityEngine.Debug.LogWarning("PlayerData.curActiveChapterIndex :　" + PlayerData.curActiveChapterIndex + " PlayerData.curPlayChapterIndex  : " + PlayerData.curPlayChapterIndex);
            // A draw happens only when a chapter is active (non-zero) and it is the one being
            // played; any other case goes straight to the result screen.
            if (PlayerData.curActiveChapterIndex != 0 && PlayerData.curPlayChapterIndex == PlayerData.curActiveChapterIndex)
            {
                ShowRandRoleCard();
                return;
            }
            else
            {
                ShowResult();
                return;
            }
        }
        else if (msg_id == 15)
        {
            ShowResult();
        }
        else if (msg_id == 18)
        {
            // Same return path as message 6, without its sound change.
            ReturnSmallMap(false);
        }
        else if (msg_id == 19)
        {
            // Restart: the chapter's saved progress is reset and its word-card count is zeroed.
            MainLineChapter.Instance.ResetMainLineProgressByChapterId(PlayerData.curPlayChapterIndex);
            SceneManager.Instance.LoadMainLineFirstScene(true);
            PlayerData.curChapterWordCardNum = 0;
            UIMgr.Single().DestroyUI<UIWelcomeBack>();
        }
        else if (msg_id == 20)
        {
            // Resume: the count is read from PlayerPrefs under uid + "_MainLineChapterWordNum" +
            // chapter index. For example, uid 42 and chapter 3 read the key
            // "42_MainLineChapterWordNum3".
            PlayerData.curChapterWordCardNum = UnityEngine.PlayerPrefs.GetInt(PlayerData.uid + "_MainLineChapterWordNum" + PlayerData.curPlayChapterIndex);
            SceneManager.Instance.LoadMainLineFirstScene(true);
            UIMgr.Single().DestroyUI<UIWelcomeBack>();
        }
    }

    #region Return GoToLobby
    public void GoToLobby_1_Update()
    {
        // Each frame does one unit of work: a UI destruction first, otherwise a callback. When
        // both queues are empty, the player state is set and stage 2 is prepared.
        if (deletQueue.Count > 0)
        {
            DestoryUI(deletQueue.Dequeue());
        }
        else if (mCallBackQueue.Count > 0)
        {
            CallBackDelegateEvent callback = mCallBackQueue.Dequeue();
            if (callback != null)
                callback();
        }
        else
        {
            ClientGlobalData.playerState = PlayerState.MainLine_Scene;
            ReturnLobbyStep_1 = false;
            ShowUILobby();
        }

        UILoading loading = UIMgr.Single().GetUI<UILoading>();
        if (loading != null)
        {
            // Share of work still left, measured against the starting total. With totalNum 19 and
            // 4 items left, the bar shows 1 - 4/19 ≈ 0.79.
            float num = (deletQueue.Count + mCallBackQueue.Count) / (totalNum * 1.0f);

            loading.SetProgressValue(1f - num);
        }
    }

    public void GoToLobby_2_Update()
    {
        if (mCallBackQueue.Count > 0)
        {
            CallBackDelegateEvent callback = mCallBackQueue.Dequeue();
            if (callback != null)
                callback();
        }
        else
        {
            ReturnLobbyStep_2 = false;

        }
    }

    #endregion

    /// <summary>
    /// Earlier chapters restart from the first scene. The current or a later chapter with saved
    /// progress above 0 either opens the welcome-back UI (story line) or posts message 19. With no
    /// progress, the chapter starts fresh and a level start is recorded.
    /// </summary>
    public void RestartOrContinue()
    {
        if (PlayerData.curPlayChapterIndex < PlayerData.curActiveChapterIndex)
        {
            PlayerData.curChapterWordCardNum = 0;
            SceneManager.Instance.LoadMainLineFirstScene(true);
        }
        else if (PlayerData.curPlayChapterIndex >= PlayerData.curActiveChapterIndex)
        {
            int result = MainLineChapter.Instance.GetMainLineProgressByChapterId(PlayerData.curPlayChapterIndex);
            if (result > 0)
            {
                if (ClientGlobalData.curChapterStudyType == ChapterStudyType.StoryLine)
                {
                    UIWelcomeBack wellBack = UIMgr.Single().CreateOrGetUI<UIWelcomeBack>(ClientGlobalData.UIPrefabPath + "UIWelcomeBack");
                }
                else
                {
                    UIMgr.Single().postMsg(19, null);
                }
            }
            else
            {
                //启动场景
                PlayerData.curChapterWordCardNum = 0;
                SceneManager.Instance.LoadMainLineFirstScene(true);

                CEtClientDataAnalysis tempDataAnalysis = CClientApp.get().EntityMgr.findFirstEntity((short)global::_eEtType.EtDataAnalysis) as CEtClientDataAnalysis;
                tempDataAnalysis.StartLevel("MainLineChapter" + PlayerData.curPlayChapterIndex);
            }
        }

    }
    /// <summary>
    /// Rewards only the first completion of a chapter beyond latestCompleteChapter: cards, save,
    /// today-played flag, unlock, upload and a level-finish record. Replaying an older chapter
    /// shows only the result screen.
    /// </summary>
    public void ShowResult()
    {
        UIMgr.Single().DestroyUI<UISelectPeople>();
        UIResult result = UIMgr.Single().CreateOrGetUI<UIResult>(ClientGlobalData.UIPrefabPath + "UIToday");
        result.SetNickName(PlayerData.nickName);

        //完成当天章节后的情况
        if (PlayerData.curPlayChapterIndex > PlayerData.latestCompleteChapter)
        {
            PlayerData.latestCompleteChapter = PlayerData.curPlayChapterIndex;

            //添加单词卡
            BagData.InitZiCard(PlayerData.latestCompleteChapter);
            // Grants the card that ShowRandRoleCard stored in BagData.cachedLotteryRoleId.
            BagData.AddRoleCard(BagData.cachedLotteryRoleId);

            //激活下一章节
            PlayerData.curActiveChapterIndex = -1;
            ////保存游戏数据
            PlayerPreferManager.Instance.SavePlayerPreferInfo();
            ////设置为当天已经玩过
            PlayerData.SetTodayPlay();
            //解锁本天可玩章节
            MainLineSmallMap.Instance.RestChapterPermission(string.Empty);
            //上传给服务端
            UploadHelper.Instance.UploadData();

            CEtClientDataAnalysis tempDataAnalysis = CClientApp.get().EntityMgr.findFirstEntity((short)global::_eEtType.EtDataAnalysis) as CEtClientDataAnalysis;
            tempDataAnalysis.FinishLevel("MainLineChapter" + PlayerData.latestCompleteChapter);
        }
    }

	/// <summary>
	/// Shows the rand role card.
	/// </summary>
    public void ShowRandRoleCard()
    {
		//数据结构
		//new_role_card_id 新获得的人物卡
		//list_other_role_card 本次解锁场景中出现过且没获得的人物卡
	    string new_role_card_id = string.Empty;
		List<string> list_other_role_card = new List<string>();
        // If the chapter has fewer than three cards, both outputs stay empty, and the empty id is
        // still cached.
        RandRoleCard(ref new_role_card_id, ref list_other_role_card);
        BagData.cachedLotteryRoleId = new_role_card_id;
        if (Credit.Instant != null)
        {
            Credit.Instant.SetResultData(list_other_role_card);
        }

        UISence uiSence = UIMgr.Single().GetUI<UISence>();
        // GetUI's result is used directly, so UISence must already exist here.
        uiSence.roleCard.gameObject.SetActive(true);
        uiSence.wordCard.gameObject.SetActive(false);
    }

    /// <summary>
    /// Phase one makes repeated passes over the chapter's cards until one wins; each card wins with
    /// chance probNumerator/probDenominator. Phase two adds random other cards until the list holds
    /// three. The winner is always list entry 0.
    /// </summary>
    private void RandRoleCard(ref string new_role_card_id, ref List<string> list_other_role_card)
    {
        List<string> all_rolecard_id = MainLineChapter.Instance.GetRoleCardIdsByChapterId(PlayerData.curPlayChapterIndex);
        if (all_rolecard_id == null ||all_rolecard_id.Count <3)
        {
            UnityEngine.Debug.LogError("CEtClientMainLine.RandRoleCard() 章节配置人物卡数量小于3");
            return;
        }

        // Cards without probability data, and repeated ids, are left out of the draw but can still
        // be picked as fillers in phase two.
        Dictionary<string, RoleCardProb> list_role_card_prop = new Dictionary<string, RoleCardProb>();
        foreach (var item in all_rolecard_id)
        {
            RoleCardProb obj = RoleCard.Instance.GetProbByRoleCardId(item);
            if (obj != null && !list_role_card_prop.ContainsKey(item))
            {
                list_role_card_prop.Add(item, obj);
            }
        }
        if (list_role_card_prop.Count <= 0)
            return;

        bool is_find_rold_id = false;
        while (!is_find_rold_id)
        {
            foreach (var item in list_role_card_prop)
            {
                // Example: numerator 1 and denominator 4 give prob 0.25. The test becomes Range(0,
                // 4) < 1, which holds only when the integer draw is 0, one time in four.
                float prob = item.Value.probNumerator * 1f / item.Value.probDenominator * 1f;
                if (UnityEngine.Random.Range(0, item.Value.probDenominator) < prob * item.Value.probDenominator)
                {
                    new_role_card_id = item.Key;
                    list_other_role_card.Add(new_role_card_id);
                    // Removing the winner from the list that GetRoleCardIdsByChapterId returned
                    // keeps the fillers from repeating it.
                    all_rolecard_id.Remove(new_role_card_id);
                    is_find_rold_id = true;
                    break;
                }
            }
        }

        is_find_rold_id = false;
        while (!is_find_rold_id)
        {
            // The list started with at least three ids and lost one, so at least two remain for
            // the two fillers.
            int rand_new_role_card_index = UnityEngine.Random.Range(0, all_rolecard_id.Count);
            list_other_role_card.Add(all_rolecard_id[rand_new_role_card_index]);
            all_rolecard_id.Remove(all_rolecard_id[rand_new_role_card_index]);
            if (list_other_role_card.Count >= 3)
                is_find_rold_id = true;
        }
    }

    void ExitMainLine()
    {
        CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
        CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music, _eSoundLayer.LayerNormal);
        ReturnSmallMap(true);
    }

    /// <summary>
    /// Shows the loading screen, loads the "Empty" scene and queues ten UI destructions plus nine
    /// callbacks (four steps and five nulls). It then hands StartReturn to UITools.delayDo with
    /// 0.2.
    /// </summary>
    public void ReturnSmallMap(bool delayCreate = true)
    {
        UILoading loading = UIMgr.Single().CreateOrGetUI<UILoading>(ClientGlobalData.UIPrefabPath + "UILoading");

        UnityEngine.Application.LoadLevel("Empty");
        RoleCardItem item = RoleCard.Instance.RandRoleCard();
        loading.SetRoleCardInfo(item);
        loading.SetProgressValue(0f);
        loading.SetLoadingTips("正在返回大厅...");

        //不管清除掉
        CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);
        deletQueue.Enqueue("UIExit");

        deletQueue.Enqueue("UISence");
        deletQueue.Enqueue("UIResult");
        deletQueue.Enqueue("UIResult");
        deletQueue.Enqueue("UISinglePersonSpeak");
        deletQueue.Enqueue("UITwoPersonSpeak");
        deletQueue.Enqueue("UITaskPanel");
        deletQueue.Enqueue("UIMessageBox");
        deletQueue.Enqueue("UICombineWords");
        deletQueue.Enqueue("UITestingParent");

        // Order matters: CalculateRoundIndex must set curRoundIndex before CreatBigMap uses it,
        // and FreeResource unloads assets after the lobby is built.
        mCallBackQueue.Enqueue(new CallBackDelegateEvent(FreeCreidResouce));
        mCallBackQueue.Enqueue(new CallBackDelegateEvent(CalculateRoundIndex));
        
        mCallBackQueue.Enqueue(new CallBackDelegateEvent(CreatBigMap));

        mCallBackQueue.Enqueue(new CallBackDelegateEvent(FreeResource));
        // These empty entries hold stage 1 for five more frames and raise totalNum.
        for (int i = 0; i < 5; i++)
        {
            mCallBackQueue.Enqueue(null);
        }
        totalNum = deletQueue.Count + mCallBackQueue.Count;
        UITools.delayDo(0.2f, StartReturn);
    }

    public void ShowUILobby()
    {
        // Replaces the drained queue. The loading UI goes first, three empty frames follow, and
        // the small map is built last from the round index set in stage 1.
        mCallBackQueue = new Queue<CallBackDelegateEvent>();
        mCallBackQueue.Enqueue(DestroyUILoading);
        mCallBackQueue.Enqueue(null);
        mCallBackQueue.Enqueue(null);
        mCallBackQueue.Enqueue(null);
        mCallBackQueue.Enqueue(CreateSmallMap);
        ReturnLobbyStep_2 = true;
    }

    public void DestroyUILoading()
    {
        DestoryUI("UILoading");
    }

    public void StartReturn()
    {
        ReturnLobbyStep_1 = true;
    }


    public void FreeCreidResouce()
    {
        if (Credit.Instant != null)
        {
            Credit.Instant.Destory();
            Credit.Instant = null;
        }
    }

    public void FreeResource()
    {
        UnityEngine.Resources.UnloadUnusedAssets();
        System.GC.Collect();
        AssetBundleManager.Instance.unLoadResource();
    }

    public void CalculateRoundIndex()
    {
        // Recomputed only for test users, or when today's play is not yet recorded.
        if (PlayerData.isTestUser || !PlayerData.IsTodayPlay())
        {
            PlayerData.curRoundIndex = MainLineSmallMap.Instance.GetRoundIdByChapterId(PlayerData.curPlayChapterIndex);
            // Ceiling of ThePayOpenChapter / 7 caps the round. For example, 10 gives 10 / 7 = 1,
            // remainder 3, so the cap is 2.
            int judge = ClientGlobalData.ThePayOpenChapter / 7;
            judge = ClientGlobalData.ThePayOpenChapter % 7 == 0 ? judge : judge + 1;
            if (PlayerData.curRoundIndex > judge)
            {
                PlayerData.curRoundIndex = judge;
            }
        }
    }
    public void CreateSmallMap()
    {
        UISmallMap smallMap = UIMgr.Single().CreateOrGetUI<UISmallMap>(ClientGlobalData.UIPrefabPath + "UISmallMap");
        List<MainLineSmallMapItem> tempList = MainLineSmallMap.Instance.GetMainLineSmallInfo(PlayerData.curRoundIndex);
        if (tempList.Count > 0)
        {
            smallMap.InitData(tempList);
        }
    }

    public void CreatBigMap()
    {
        UILobby lobby = UIMgr.Single().CreateOrGetUI<UILobby>(ClientGlobalData.UIPrefabPath + "UILobby");
        // On TV the marker is placed by chapter, elsewhere by round. The mask is shown only off
        // TV, outside test chapters, and before any chapter is completed.
        if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            lobby.InitMonkeyPositionByChapter(PlayerData.curPlayChapterIndex);
        }
        else
        {
            lobby.InitMonkeyPosition(PlayerData.curRoundIndex);
        }
        lobby.SetUserData(PlayerData.nickName, PlayerData.headIcon, BagData.dictZiCard.Count);
        //新增判断，如果是测试人员
        if (ClientRoot.get().IsTestChapter || ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
        {
            lobby.SetMaskVisible(false);
        }
        else if (PlayerData.latestCompleteChapter == 0)
        {
            lobby.SetMaskVisible(true);
        }
        else
        {
            lobby.SetMaskVisible(false);
        }


    }


    public void OnLoadSceneComplete()
    {
        // Acts only in the Screen_Focus state. UISence is not created for the LianXin and Tin
        // games.
        if (ClientGlobalData.playerState == PlayerState.Screen_Focus)
        {

            DestroyUILoading();
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.Background);
            CClientApp.get().SoundMgr.Stop(_eSoundLayer.LayerNormal);

            CClientApp.get().PlayCommonMusic("sound87", _eSoundLayer.Background);

            if (ClientGlobalData.playerGame != PlayerGame.LianXin && ClientGlobalData.playerGame != PlayerGame.Tin)
            {
                UIMgr.Single().CreateOrGetUI<UISence>(ClientGlobalData.UIPrefabPath + "UISence");
            }
        }
    }

    public void DestoryUI(string name)
    {
        switch (name)
        {
            case "UIExit": UIMgr.Single().DestroyUI<UIExit>(); break;
            case "UISence": UIMgr.Single().DestroyUI<UISence>(); break;
            case "UIResult": UIMgr.Single().DestroyUI<UIResult>(); break;
            case "UISinglePersonSpeak": UIMgr.Single().DestroyUI<UISinglePersonSpeak>(); break;
            case "UITwoPersonSpeak": UIMgr.Single().DestroyUI<UITwoPersonSpeak>(); break;
            case "UILoading": UIMgr.Single().DestroyUI<UILoading>(); break;
            case "UITaskPanel": UIMgr.Single().DestroyUI<UITaskPanel>(); break;
            case "UIMessageBox": UIMgr.Single().DestroyUI<UIMessageBox>(); break;
            case "UICombineWords": UIMgr.Single().DestroyUI<UICombineWords>(); break;
            case "UITestingParent": UIMgr.Single().DestroyUI<UITestingParent>(); break;
        }
    }

 
    public override void release()
    {
        
    }
}
