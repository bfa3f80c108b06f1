/*
 * Loads, tracks and unloads Unity AssetBundles for chapters, picture-book stories, word sounds and
 * PK atlases. ParseAssetBundleConfig must run first: it turns the server's XML into per-chapter
 * and per-story version and CRC entries in dictMyAssetBundlesConfig, which the chapter and story
 * coroutines look up. Loaded bundles are kept by name in dictAssetBundle, where getObject reads
 * assets and the unload methods release them. Download progress is shared through the static www
 * field, which Update polls to drive the loading bar. Each coroutine clears that field when it
 * finishes, so only one tracked download is expected at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using Mono.Xml;
public class AssetBundleManager
{
    static AssetBundleManager instance = null;
    static UILoading ui_loading = null;
    /// <summary>
    /// Config parsed from XML, keyed "MainLine" or "Storys"; each value is cast to its concrete
    /// subclass when read.
    /// </summary>
    private static Dictionary<string, MyAssetBundle> dictMyAssetBundlesConfig =
        new Dictionary<string, MyAssetBundle>();
    /// <summary>
    /// Bundles currently in memory, by name. Chapter loads use the fixed keys ChapterAudios and
    /// ChapterScenes, story loads use Storys, and on-demand loads use the bundle name itself.
    /// </summary>
    private static Dictionary<string, AssetBundle> dictAssetBundle = new Dictionary<string, AssetBundle>();
 
    /// <summary>
    /// Set by the coroutines before they yield and nulled after disposal; Update reads progress
    /// from it while it is not null.
    /// </summary>
    private static WWW www = null;//加载章节的www

    /// <summary>
    /// 加载动态资源的时候会需要
    /// </summary>
    public void Update()
    {
        // ~ 更新章节加载进度条
        if (ClientGlobalData.gameState == (int)GameState.Login
             && www != null && !www.isDone)
        {
            // The loading panel is created lazily and reused through the static ui_loading
            // reference.
            if (ui_loading == null)
                ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(
                    ClientGlobalData.UIPrefabPath + "UILoading");
            ui_loading.SetProgressValue(www.progress);
        }
    }
    /// <summary>
    /// Reduces a path to its bare file name: text up to the last slash is dropped, then everything
    /// from the last dot. Example: "Sounds/word/apple.mp3" gives "apple", and "a.b.c" gives "a.b".
    /// </summary>
    public string FilterResourName(string asset_name)
    {
        if (asset_name.LastIndexOf("/") != -1)
        {
            asset_name = asset_name.Substring(asset_name.LastIndexOf("/") + 1);
        }

        if (asset_name.LastIndexOf(".") != -1)
        {
            asset_name = asset_name.Substring(0,asset_name.LastIndexOf("."));
        }
        return asset_name;
    }

    /// <summary>
    /// Returns null when no matching bundle is loaded or the bundle lacks the asset.
    /// </summary>
    public UnityEngine.Object getObject(string asset_name, string bundle_name,BundleLoadType type = BundleLoadType.LoadChapterMusic)
    {
        asset_name = FilterResourName(asset_name);

        Debug.Log("AssetBundle.getObject name:" + asset_name);
        UnityEngine.Object result = null;
        // In the Cartoon state bundle_name is ignored, and the asset comes from the ChapterAudios
        // bundle stored by LoadChapterResource.
        if (ClientGlobalData.playerState == (int)PlayerState.Cartoon)
        {            
            if (dictAssetBundle.ContainsKey("ChapterAudios"))
            {
                AssetBundle temp_asset_bundle = null;
                if (dictAssetBundle.TryGetValue("ChapterAudios", out temp_asset_bundle))
                {
                    result = temp_asset_bundle.Load(asset_name);
                }
            }
        }
        else
        {
            AssetBundle asset_bundle = null;
            if (dictAssetBundle.TryGetValue(bundle_name, out asset_bundle))
            {
                Debug.LogWarning("bundle_name =  " + bundle_name);

                Debug.Log("asset_name = " + asset_name);
                Debug.Log("asset_bundle.name = " + asset_bundle.name);
                result = asset_bundle.Load(asset_name);
            }
            else
            {
                Debug.Log(bundle_name + "没有找到");
            }
        }
        return result;
    }

    //检查是否存在?
    public bool CheckBundleIsExite(string bundleName, BundleLoadType type)
    {
        // Only word-sound and PK-atlas types are checked; any other type returns false even when
        // the bundle is loaded.
        bool bResult = false;
        if (type == BundleLoadType.LoadWordSound)
        {
            bResult = IsContains(bundleName);
        }
        if (type == BundleLoadType.LoadPKAtlas)
        {
            bResult = IsContains(bundleName);
        }
        return bResult;
    }

    /// <summary>
    /// True when a bundle of that name is a key in dictAssetBundle, even if the stored value is
    /// null.
    /// </summary>
    public bool IsContains(string bundle_name)
    {
        AssetBundle asset_bundle = null;
        bool isExit = false;
        if (dictAssetBundle.TryGetValue(bundle_name, out asset_bundle))
        {
            isExit = true;
        }
        return isExit;
    }
    /// <summary>
    /// Same check as IsContains, without any type filter.
    /// </summary>
    public bool CheckBundleIsExit(string bundleName)
    {
        bool bResult = false;
        AssetBundle temp_asset_bundle = null;
        if(dictAssetBundle.TryGetValue(bundleName,out temp_asset_bundle))
        {
            bResult = true;
        }
        return bResult;
    }


    /// <summary>
    /// Returns true only if the bundle is already loaded. Otherwise it starts an asynchronous load
    /// through AssetBundleLoader and returns false at once; downloadCallBack stores the bundle when
    /// it arrives, so callers poll again later. Other types do nothing and return false.
    /// </summary>
    public bool CheckBundleIsExiteAndDownload(string bundleName, BundleLoadType type)
    {
        bool bResult = false;
        if (type == BundleLoadType.LoadWordSound)
        {

            AssetBundle asset_bundle = null;
            if (dictAssetBundle.TryGetValue(bundleName, out asset_bundle) == false)
            {
                string str_path = "file://" + Application.dataPath + "/AssetBundle/WordMusic" + "/Android/";
                string temp_crc = string.Empty;
                int temp_version = 1;

                if (type == BundleLoadType.LoadWordSound)
                {
                    // The path built from Application.dataPath above is replaced here, so the URL
                    // becomes wordSoundBundlePath + "/Android/" + name + ".assetbundle"; for
                    // example, "apple" gives .../Android/apple.assetbundle. int.Parse throws if
                    // the version string is not a whole number.
                    str_path = ClientGlobalData.wordSoundBundlePath + "/Android/";
                    wordSoundBundleData data = WordSoundBundleLoader.Instance.GetData(bundleName);
                    temp_crc = data.crc;
                    temp_version = int.Parse(data.version);
                }
                str_path = str_path + bundleName + ".assetbundle";
                AssetBundleLoader.Instance.LoadBundle(str_path,
                                      bundleName, downloadCallBack, type, temp_crc, temp_version);

            }
            else
            {
                bResult = true;
            }
        }
        else if (type == BundleLoadType.LoadPKAtlas)
        {
            AssetBundle asset_bundle = null;
            if (!dictAssetBundle.TryGetValue(bundleName, out asset_bundle))
            {
                string str_path = "file://" + Application.dataPath + "/AssetBundle/PKAtlas" + "/Android/";
                string temp_crc = string.Empty;
                int temp_version = 1;

                if (type == BundleLoadType.LoadPKAtlas)
                {
                    // As above, the PK path and the single Crc and Version from
                    // PKAssetBundleLoader apply to whatever atlas name is requested.
                    str_path = ClientGlobalData.PKBundlePath + "/Android/";
                    PKAtlas data = PKAssetBundleLoader.Instance.PKAtlasPath;
                    temp_crc = data.Crc;
                    temp_version = data.Version;
                }
                str_path = str_path + bundleName + ".assetbundle";
                AssetBundleLoader.Instance.LoadBundle(str_path,
                                      bundleName, downloadCallBack, type, temp_crc, temp_version);

            }
            else
            {
                bResult = true;
            }
        }

        return bResult;
    }

    /// <summary>
    /// Remove before Add lets a reload replace an existing entry instead of throwing on a duplicate
    /// key.
    /// </summary>
    void downloadCallBack(AssetBundle ab, string bundle_name)
    {
        dictAssetBundle.Remove(bundle_name);
        dictAssetBundle.Add(bundle_name, ab);
    }

    //卸载 同一场景 非动态加载的资源
    public void UnLoadBundleResoure()
    {
        // Unload(false) frees the bundle data but keeps assets already loaded from it alive. The
        // dictionary is cleared afterwards because entries cannot be removed while it is being
        // enumerated.
        foreach (KeyValuePair<string, AssetBundle> item in dictAssetBundle)
        {

            AssetBundle asset_bundle = item.Value;
            if (asset_bundle != null)
            {
                asset_bundle.Unload(false);
                asset_bundle = null;
            }
        }
        dictAssetBundle.Clear();
    }

    //卸载指定场景的资源
    public void unLoadResource()
    {       
        // 以下都是增加场景卸载资源前的GC

        if (ClientGlobalData.playerState == (int)PlayerState.Read)//退出绘本阅读回 到绘本馆
        {
            // Leaving reading drops the Storys entry so the next story load can register a new
            // bundle; the story loaders keep an existing entry rather than replacing it.
            if (dictAssetBundle.ContainsKey("Storys"))
            {
                AssetBundle asset_bundle = null;
                if (dictAssetBundle.TryGetValue("Storys", out asset_bundle))
                {

                    asset_bundle.Unload(false);
                    asset_bundle = null;
                    dictAssetBundle.Remove("Storys");                    

                }
            }

        }
        else if (ClientGlobalData.playerState == (int)PlayerState.Cartoon)
        {           
            // Leaving the cartoon state frees both chapter bundles. Removing the keys lets
            // LoadChapterResource add them again for the next chapter instead of logging that they
            // already exist.
            if (dictAssetBundle.ContainsKey("ChapterAudios"))
            {
                AssetBundle asset_bundle = null;
                if (dictAssetBundle.TryGetValue("ChapterAudios", out asset_bundle))
                {
                    if (asset_bundle != null)
                    {
                        asset_bundle.Unload(false);
                        asset_bundle = null;
                    }
                    dictAssetBundle.Remove("ChapterAudios");
                }
            }
            if (dictAssetBundle.ContainsKey("ChapterScenes"))
            {
                AssetBundle asset_bundle = null;
                if (dictAssetBundle.TryGetValue("ChapterScenes", out asset_bundle))
                {
                    if (asset_bundle != null)
                    {
                        asset_bundle.Unload(false);
                        asset_bundle = null;
                    }
                    dictAssetBundle.Remove("ChapterScenes");
                }
            }
        }                      
        // ~ 清理没有挂载的资源
        Resources.UnloadUnusedAssets();                 
        // Forces a managed collection after unused engine assets have been released.
        System.GC.Collect();
    }

    /// <summary>
    /// 绘本加载的时候才会调用
    /// </summary>
    /// <param name="story_id"></param>
    /// <returns></returns>
    public static IEnumerator LoadStorysResource(string story_id)
    {
        // Example: story_id "3" gives streamingAssetsPath + "/Storys/Andriod/Storys3.assetbundle".
        // The story is loaded only if ParseAssetBundleConfig registered it; otherwise the
        // coroutine ends without doing anything.
        string path = Application.streamingAssetsPath + "/Storys/";
        path += "Andriod/";
        string story_path = path + "Storys" + story_id + ".assetbundle";
        if (dictMyAssetBundlesConfig.ContainsKey("Storys"))
        {
            StorysAssetBundle storys_assetBundle = (StorysAssetBundle)dictMyAssetBundlesConfig["Storys"];
            if (storys_assetBundle.dictStoryAssetBundle.ContainsKey(story_id))
            {
                StorysAssetBundle.Item item = storys_assetBundle.dictStoryAssetBundle[story_id];

                // Setting Login makes Update show progress for this download.
                ClientGlobalData.gameState = (int)GameState.Login;//加载资源时设置加载状态
                // An empty crc loads by version alone; otherwise the text must parse as an
                // unsigned 32-bit number or ToUInt32 throws.
                if (item.crc != string.Empty)
                {
                    www = WWW.LoadFromCacheOrDownload(story_path, item.version, System.Convert.ToUInt32(item.crc));
                }
                else
                {                    
                    www =  WWW.LoadFromCacheOrDownload(story_path, item.version);
                    
                }
                yield return www;                                 
              
                // The loading panel is removed and the state reset before the error check, so a
                // failed download still leaves the game in Running before the exception ends the
                // coroutine.
                UIMgr.Single().DestroyUI<UILoading>();
                ClientGlobalData.gameState = (int)GameState.Running;
                if (www.error != null)
                {
                    Debug.LogError("WWW download:" + www.error);
                    throw new System.Exception("WWW download:" + www.error);
                }
                else//加载成功后再进行判断是否 销毁loading
                {
                    UIMgr.Single().DestroyUI<UILoading>();
                }

                AssetBundle storys = www.assetBundle;
                www.Dispose();
                www = null;                   
                // An already registered Storys bundle is kept, and the newly loaded one is then
                // not stored.
                if (!dictAssetBundle.ContainsKey("Storys"))
                {
                    dictAssetBundle.Add("Storys", storys);
                }
                // Reading starts only after the bundle has been stored under Storys.
                BooksManager.Instance.StartRead(story_id);
            }
        }
    }

    /// <summary>
    /// 从本地StreamingAssets加载绘本资源
    /// </summary>
    /// <param name="story_id"></param>
    /// <returns></returns>
    public static IEnumerator LoadStorysResourceTemp(string story_id)
    {
        string path = "file://" + Application.streamingAssetsPath + "/Storys/";
        path += "Andriod/";
        string story_path = path + "Storys" + story_id + ".assetbundle";

        ClientGlobalData.gameState = (int)GameState.Login;//加载资源时设置加载状态
        www = WWW.LoadFromCacheOrDownload(story_path, 1);
        yield return www;

        UIMgr.Single().DestroyUI<UILoading>();
        ClientGlobalData.gameState = (int)GameState.Running;
        if (www.error != null)
        {
            Debug.LogError("WWW download:" + www.error);
            throw new System.Exception("WWW download:" + www.error);
        }
        else//加载成功后再进行判断是否 销毁loading
        {
            UIMgr.Single().DestroyUI<UILoading>();
        }

        AssetBundle storys = www.assetBundle;
        www.Dispose();
        www = null;
        if (!dictAssetBundle.ContainsKey("Storys"))
        {
            dictAssetBundle.Add("Storys", storys);
        }
        BooksManager.Instance.StartRead(story_id);

    }

    /// <summary>
    /// 返回游戏的后加载资源
    /// </summary>
    /// <param name="chapter_index"></param>
    /// <returns></returns>
    public static IEnumerator LoadChapterResource(int chapter_index)
    {

        // Downloads the chapter's audio bundle, then its scene bundle, stores them as
        // ChapterAudios and ChapterScenes, and then restarts or continues the main line. A
        // download error shows a message box whose callback returns to login, and the coroutine
        // ends before the main line is touched.
        Debug.Log("AssetBundleManager.LoadChapterResource  chapter_index:" + chapter_index);

        if (dictMyAssetBundlesConfig.ContainsKey("MainLine"))
        {
            MainLineAssetBundle mainline_assetBundle = (MainLineAssetBundle)dictMyAssetBundlesConfig["MainLine"];
            if (mainline_assetBundle.dictMainLineAssetBundle.ContainsKey(chapter_index))
            {
                MainLineAssetBundle.Item item = mainline_assetBundle.dictMainLineAssetBundle[chapter_index];
                // Chapter 1 is always downloaded whatever its isLoad flag says. Other chapters
                // with isLoad false skip both downloads and go straight to RestartOrContinue.
                if (chapter_index == 1)
                {
                    item.IsLoad = true;
                }
                if (item.IsLoad)
                {
                    string path = ClientGlobalData.AssetBundlePath + "MainLine/";
                    path += "Andriod/";

#region 章节音频加载
                        // Example: chapter_index 2 gives AssetBundlePath +
                        // "MainLine/Andriod/Chapter2_Audios.assetbundle".
                        string audio_path = path + "Chapter" + chapter_index + "_Audios.assetbundle";
                        Debug.Log("LoadChapterResource audio_path:" + audio_path);
                        if (Caching.enabled)
                        {
                            // LoadFromCacheOrDownload needs the cache to be ready, so the
                            // coroutine waits frame by frame until it is.
                            while (!Caching.ready)
                            {
                                Debug.LogError("LoadChapterResource Caching is not ready");
                                yield return null;
                            }
                            Debug.Log("LoadChapterResource item.AudiosCrc:" + item.AudiosCrc);
                            //ps :如果不是采用src文件夹里面的复制而来的多媒体文件的方式   // Loading of the AssetBundle  with a cache index and CRC 
                            if (item.AudiosCrc != string.Empty)
                            {
                                // The configured version selects the cached copy, and a changed
                                // AudioVersion forces a fresh download. When a CRC is present, it
                                // must parse as an unsigned 32-bit number.
                                www = WWW.LoadFromCacheOrDownload(audio_path, item.AudioVersion,
                                    System.Convert.ToUInt32(item.AudiosCrc));
                            }
                            else//Loading an AssetBundle with a cache index ，without the CRC。
                            {
                                www = WWW.LoadFromCacheOrDownload(audio_path, item.AudioVersion);
                            } 
                        }
                        else
                        {
                            Debug.LogError("LoadChapterResource Caching is disabled");
                            //Loading a cached AssetBundle without specifying index or CRC
                            www = new WWW(audio_path);
                        }

                        // Created here if needed so the tip text can be set before the first
                        // progress update.
                        if (ui_loading == null)
                            ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(
                                    ClientGlobalData.UIPrefabPath + "UILoading");
                        ui_loading.SetLoadingTips("下载音频和图片资源");
                        yield return www;
                        if (string.IsNullOrEmpty(www.error) == false)
                        {
                            Debug.LogError("WWW download error:" + www.error);
                            UITools.showMessageBox(PromptErrorType.NetworkError,
                                                   "下载错误", www.error, NetWorkException, null);
                            // Disposing and nulling www stops Update from reporting progress for
                            // the failed request.
                            www.Dispose();
                            www = null;
                            Debug.LogError("www has dispose!");
                            yield break;
                        }
                        else
                        {
                            Debug.Log("www.error 错误为空");
                            // An existing ChapterAudios entry is kept and logged; unLoadResource
                            // in the Cartoon state clears it between chapters.
                            if (!dictAssetBundle.ContainsKey("ChapterAudios"))
                            {
                                AssetBundle chapter_audio = www.assetBundle;
                                www.Dispose();
                                www = null;
                                if (chapter_audio != null)
                                {
                                    dictAssetBundle.Add("ChapterAudios", chapter_audio);
                                    Debug.Log("download ChapterAudios success!");
                                }
                                else
                                {
                                    Debug.Log("download chapter_audio is null");
                                }
                            }
                            else
                            {
                                Debug.LogError("dictAssetBundle already contain ChapterAudios");
                            }
                        }
#endregion
#region 章节场景加载
                        // Same steps as the audio section, using SceneVersion and ScenesCrc; the
                        // audio bundle stays stored even if this download fails.
                        string scene_path = path + "Chapter" + chapter_index + "_Scenes.assetbundle";
                        Debug.Log("LoadChapterResource scene_path:" + scene_path);
                        if (Caching.enabled)
                        {
                            while (!Caching.ready)
                            {
                                Debug.LogError("LoadChapterResource Caching is not ready");
                                yield return null;
                            }
                            Debug.Log("LoadChapterResource item.ScenesCrc:" + item.ScenesCrc);
                            if (item.ScenesCrc != string.Empty)
                            {
                                www = WWW.LoadFromCacheOrDownload(scene_path, item.SceneVersion,
                                    System.Convert.ToUInt32(item.ScenesCrc));
                            }
                            else
                            {
                                www = WWW.LoadFromCacheOrDownload(scene_path, item.SceneVersion);
                            }
                        }
                        else
                        {
                            Debug.LogError("LoadChapterResource Caching is disabled");
                            www = new WWW(scene_path);
                        }
                        if (ui_loading == null)
                            ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(
                                    ClientGlobalData.UIPrefabPath + "UILoading");
                        ui_loading.SetLoadingTips("下载场景资源");
                        yield return www;
                        if (string.IsNullOrEmpty(www.error) == false)
                        {
                            Debug.LogError("WWW download error:" + www.error);
                            UITools.showMessageBox(PromptErrorType.NetworkError,
                                                   "下载错误", www.error, NetWorkException, null);
                            www.Dispose();
                            www = null;
                            Debug.LogError("www has dispose!");
                            yield break;
                        }
                        else
                        {
                            Debug.Log("www.error 错误为空");
                            if (!dictAssetBundle.ContainsKey("ChapterScenes"))
                            {
                                AssetBundle chapter_scene = www.assetBundle;
                                www.Dispose();
                                www = null;
                                if (chapter_scene != null)
                                {
                                    dictAssetBundle.Add("ChapterScenes", chapter_scene);
                                    Debug.Log("download ChapterScenes success!");
                                }
                                else
                                {
                                    Debug.Log("download chapter_scene is null");
                                }
                            }
                            else
                            {
                                Debug.LogError("dictAssetBundle already contain ChapterScenes");
                            }
                        } 
#endregion
                }


                // Reached once both bundles are stored, or directly when the chapter is not marked
                // for loading.
                CEtClientMainLine et_mainline =
                    (CEtClientMainLine)CClientApp.get().EntityMgr.findFirstEntity(
                    (int)EntityType.MainLine);
                et_mainline.RestartOrContinue();
            }
            else
            {
                Debug.LogError("AssetBundle配置文件没有配置");
            }
        }
        else
        {
            // The MainLine config exists only after ParseAssetBundleConfig has read a MainLine
            // element, so its absence is reported as a network problem.
            UITools.showMessageBox(PromptErrorType.NetworkError, "下载错误", "登录必须有网络", null, null);
        }
    }

    /// <summary>
    /// Passed as the error box callback in LoadChapterResource; param is ignored.
    /// </summary>
    private static void NetWorkException(object param)
    {
        // 回到登录界面
        UIMgr.Single().postMsg((int)MsgIds.ChessBackToLogin, null);
    }

    public static AssetBundleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AssetBundleManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Parses the config with Mono's SecurityParser into a SecurityElement tree. Flags are read as
    /// integers and then converted to bool, so "1" is true and "0" false. A missing attribute also
    /// gives false, because Convert.ToInt32 of a null string is 0; non-numeric text throws
    /// FormatException.
    /// </summary>
    public static void ParseAssetBundleConfig(string config_data)
    {
        SecurityParser securityParser = new SecurityParser();
        securityParser.LoadXml(config_data);
        SecurityElement root = securityParser.ToXml();
        //读取是否强制更新
        bool isForceUpdate = System.Convert.ToBoolean(
            System.Convert.ToInt32(root.Attribute("isForceUpdate")));
        string server_version_no = root.Attribute("VersionNo");
        string[] server_version_arr = server_version_no.Split(new char[] { '.' });

        string clientVersionNum = ClientRoot.@get().versionNum;
        //是否清空缓存
        if (System.Convert.ToBoolean(
            System.Convert.ToInt32(root.Attribute("isCleanCache"))))
        {
            // Clears every cached bundle, so later LoadFromCacheOrDownload calls download again.
            Caching.CleanCache();
        }
        //获取开放付费章节的 章节号
        ClientGlobalData.TheTryOpenChapter = System.Convert.ToInt32(
            root.Attribute("TheTryOpenChapter"));
        ClientGlobalData.ThePayOpenChapter = System.Convert.ToInt32(
            root.Attribute("ThePayOpenChapter"));
        ClientGlobalData.GetServerTime = System.Convert.ToInt32(
            root.Attribute("GetServerTime"));


        // Only the root's direct children are examined. MainLine and Storys build config objects,
        // while Main and SecondLine are accepted and ignored.
        foreach (SecurityElement secu in root.Children)
        {

            if (secu.Tag == "Main")//根元素
            {
            }
            else if (secu.Tag == "MainLine")//主线
            {
                MainLineAssetBundle mainLineAssetBundle = new MainLineAssetBundle();
                foreach (SecurityElement mainline_sec in secu.Children)
                {
                    if (mainline_sec.Tag == "Chapter")
                    {
                        MainLineAssetBundle.Item item = new MainLineAssetBundle.Item();
                        item.ChapterIndex = System.Convert.ToInt32(mainline_sec.Attribute("chapterIndex"));
                        item.IsLoad = System.Convert.ToBoolean(System.Convert.ToInt32(mainline_sec.Attribute("isLoad")));
                        
                        // Only the first Platform child whose target equals "Andriod" is used. If
                        // none matches, the item keeps whatever version and CRC values it was
                        // created with.
                        foreach (SecurityElement mainline_in in mainline_sec.Children)
                        {
                            string target = mainline_in.Attribute("target");
                            string current_branch = string.Empty;
                            current_branch = "Andriod";
                            if (target == current_branch)
                            {
                                
                                item.AudioVersion = System.Convert.ToInt32(mainline_in.Attribute("audioVersion"));
                                item.SceneVersion = System.Convert.ToInt32(mainline_in.Attribute("sceneVersion"));

                                item.AudiosCrc = mainline_in.Attribute("audioCrc");
                                item.ScenesCrc = mainline_in.Attribute("sceneCrc");
                                break;
                            }
                        }
                        mainLineAssetBundle.AddItem(item.ChapterIndex, item);
                    }
                    // Registering on the first chapter is enough, because the same object keeps
                    // receiving later chapters. A MainLine entry from an earlier call stays in
                    // place, so parsing again does not replace it.
                    if (!dictMyAssetBundlesConfig.ContainsKey("MainLine"))
                    {
                        dictMyAssetBundlesConfig.Add("MainLine", mainLineAssetBundle);
                    }
                }
            }
            else if (secu.Tag == "SecondLine")//支线
            {
            }

            else if (secu.Tag == "Storys")//绘本
            {
                StorysAssetBundle storysAssetBundle = new StorysAssetBundle();
                foreach (SecurityElement storys_sec in secu.Children)
                {
                    if (storys_sec.Tag == "Story")
                    {
                        StorysAssetBundle.Item item = new StorysAssetBundle.Item();
                        item.id = storys_sec.Attribute("id");
                        item.name = storys_sec.Attribute("name");
                        foreach (SecurityElement storys_in in storys_sec.Children)
                        {
                            string target = storys_in.Attribute("target");
                            string current_branch = string.Empty;
                            current_branch = "Andriod";
                            if (target == current_branch)
                            {                                
                                // Story platforms supply version and crc attributes, not the audio
                                // and scene attributes that chapters use.
                                item.version = System.Convert.ToInt32(storys_in.Attribute("version"));
                                item.crc = storys_in.Attribute("crc");
                                break;
                            }
                        }
                        storysAssetBundle.AddItem(item.id, item);
                    }
                }
                // As with MainLine, a Storys config from a previous call is kept.
                if (!dictMyAssetBundlesConfig.ContainsKey("Storys"))
                {
                    dictMyAssetBundlesConfig.Add("Storys", storysAssetBundle);
                }
            }

        }
    }
}
