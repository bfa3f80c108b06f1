/*
 * Static cache of loaded PK AssetBundles keyed by bundle name. A caller fills the mBundleName
 * queue and sets mIsStartCheck. The next Update then calls CheckBundleIsExiteAndDownload, which
 * dequeues one bundle and, if it is not cached, asks AssetBundleLoader to load it with
 * downloadCallBack as the result handler. getObject loads assets from cached bundles, and
 * UnLoadBundleResoure unloads them all and also clears the atlas manager.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Assetbundle管理器
/// </summary>
public class PKAssetBundleManager
{
    public PKAssetBundleManager()
    {
    }

    /// <summary>
    /// Static fields, so every instance, including those made through the public constructor,
    /// shares the same cache and queue.
    /// </summary>
    private static Dictionary<string, AssetBundle> dictPKAssetBundle = new Dictionary<string, AssetBundle>();
    private static WWW www = null;
    public static Queue<PKBundle> mBundleName = new Queue<PKBundle>();


    public static bool mIsStartCheck = false;


    private static PKAssetBundleManager instance;

    public static PKAssetBundleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PKAssetBundleManager();
            }
            return instance;
        }


    }

    private static UILoading ui_loading;

    public Dictionary<string, AssetBundle> getBundle()
    {
        return dictPKAssetBundle;
    }

    /// <summary>
    /// Same result as IsContains and CheckBundleIsExit: true only if the name is already cached.
    /// </summary>
    public bool CheckBundleIsExite(string bundleName)
    {
        bool b = false;
        b = IsContains(bundleName);
        return b;
    }
    /// <summary>
    /// 判断是否有字典中含有相同的资源名
    /// </summary>
    /// <param name="bundle_name">AssetBundle名称</param>
    /// <returns>true：代表有；flase:代表无</returns>
    public bool IsContains(string bundle_name)
    {
        AssetBundle ab = null;
        bool key = false;
        if (dictPKAssetBundle.TryGetValue(bundle_name, out ab))
        {
            key = true;
        }
        return key;
    }

    /// <summary>
    /// 每帧调用方法
    /// </summary>
    public void Update()
    {
        // The flag is reset after one call, and that call dequeues only one bundle, so the rest of
        // the queue waits until mIsStartCheck is set again.
        if (mIsStartCheck == true)
        {
            CheckBundleIsExiteAndDownload(mBundleName, BundleLoadType.LoadPKAtlas);
            mIsStartCheck = false;
        }
    }

    public bool CheckBundleIsExit(string bundleName)
    {
        bool b = false;
        AssetBundle ab = null;
        if (dictPKAssetBundle.TryGetValue(bundleName, out ab))
        {
            b = true;
        }

        return b;
    }

    public UnityEngine.Object getObject(string asset_name, string bundle_name, BundleLoadType type = BundleLoadType.LoadChapterMusic)
    {
        // The asset name is passed through AssetBundleManager.FilterResourName before the lookup;
        // null is returned if the bundle is not cached.
        asset_name = AssetBundleManager.Instance.FilterResourName(asset_name);
        UnityEngine.Object obj = null;
        AssetBundle ab = null;
        if (dictPKAssetBundle.TryGetValue(bundle_name, out ab))
        {
            obj = ab.Load(asset_name);
        }
        else
        {
            Debug.Log(bundle_name + "没有找到");
        }

        return obj;
    }

    /// <summary>
    /// 判断是否存在资源，并下载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool CheckBundleIsExiteAndDownload(Queue<PKBundle> bundleName, BundleLoadType type)
    {
        // Replaces the static queue with the caller's object, so the Dequeue below removes the
        // item from the caller's queue too.
        mBundleName = bundleName;

        bool b = false;

        if (mBundleName.Count > 0)
        {
            PKBundle pkBundleData = mBundleName.Dequeue();

            string _bundleName = pkBundleData.name;
            // The bundle name must contain '_'; the part after the first underscore is the PKAtlas
            // name. For example, "pk_12_a" gives "12". A name without '_' throws
            // IndexOutOfRangeException.
            string strNum = _bundleName.Split('_')[1];

            AssetBundle ab = null;

            if (!dictPKAssetBundle.TryGetValue(_bundleName, out ab))
            {
                string strUrl = "file://" + Application.dataPath + "/AssetBundle/PKAtlas/Android/";

                string strCrc = string.Empty;
                int intVersion = 1;

                if (type == BundleLoadType.LoadPKAtlas)
                {
                    // For LoadPKAtlas the base URL comes from ClientGlobalData.PKBundlePath, and
                    // the CRC and version from PKAssetBundleLoader. getPKContent must find the
                    // entry, since a null result throws on data.Crc.
                    strUrl = ClientGlobalData.PKBundlePath;
                    PKAtlas data = PKAssetBundleLoader.Instance.getPKContent(strNum);
                    strCrc = data.Crc;
                    intVersion = data.Version;
                }

                strUrl += "/Android/";
                // For example, base P and name "pk_12" give P + "/Android/pk_12.assetbundle".
                strUrl = strUrl + _bundleName + ".assetbundle";

                // Returns false when a load is requested; the bundle appears in the cache only
                // when downloadCallBack runs.
                AssetBundleLoader.Instance.LoadPKBundle(strUrl, pkBundleData.name, pkBundleData.nameExp, downloadCallBack, type, strCrc, intVersion);
            }
            else
            {
                b = true;
            }
        }
        else
        {
            // Also true when the queue is empty, the same as when the bundle is already cached.
            b = true;
        }

        return b;

    }

    /// <summary>
    /// 资源环境卸载
    /// </summary>
    public void UnLoadBundleResoure()
    {
        foreach (var v in dictPKAssetBundle)
        {
            AssetBundle ab = v.Value;
            if (ab != null)
            {
                // Unload(false) frees the bundle's data but keeps objects already loaded from it
                // alive.
                ab.Unload(false);
                ab = null;
            }
        }
        dictPKAssetBundle.Clear();
        PKAtlatsManager.Instance.UnLoadAtlasResource();
    }

    private void downloadCallBack(AssetBundle ab, string bundle_name)
    {
        // Remove followed by Add replaces any earlier bundle under this name without throwing; the
        // replaced bundle is not unloaded here.
        dictPKAssetBundle.Remove(bundle_name);
        dictPKAssetBundle.Add(bundle_name, ab);
    }




}
