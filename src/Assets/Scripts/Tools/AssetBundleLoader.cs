using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleLoader : MonoBehaviour
{
    public delegate void LoadBundleSuccess(AssetBundle ab, string name);

    private static AssetBundleLoader mInstance;
    /// <summary>
    /// Created lazily on a new empty GameObject the first time it is accessed.
    /// </summary>
    public static AssetBundleLoader Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject temp = new GameObject();
                mInstance = temp.AddComponent<AssetBundleLoader>();
            }
            return mInstance;
        }
    }

    public LoadBundleSuccess mLoadBundleSuccess;

    private string mBundleName;
    private AssetBundle bundle;
    private BundleLoadType mBundleLoadType;

    private static UILoading ui_loading = null;

    public void LoadBundle(string path, string bundleName, LoadBundleSuccess call_back, BundleLoadType type, string crc = "", int version = 1)
    {
        mLoadBundleSuccess = call_back;
        mBundleName = bundleName;
        mBundleLoadType = type;
        // LoadBundle passes an empty tips string, so a PK atlas load started here shows blank
        // loading tips.
        StartCoroutine(EmLoadBundle(path, String.Empty, crc, version));
    }

    public void LoadPKBundle(string path, string bundle_name,string name_exp, LoadBundleSuccess call_back, BundleLoadType type, string crc = "", int version = 1)
    {
        mLoadBundleSuccess = call_back;
        mBundleName = bundle_name;
        mBundleLoadType = type;
        StartCoroutine(EmLoadBundle(path, name_exp,crc, version));
    }

    private WWW www;

    IEnumerator EmLoadBundle(string path, string name_exp ="",string crc="",int version = 1)
    {
        if (Caching.enabled)
        {
            // A non-empty crc is parsed as an unsigned integer and checked with the version. Text
            // that is not a number throws here, before any download starts.
            if (crc!= string.Empty)
            {
                www = WWW.LoadFromCacheOrDownload(path, version, Convert.ToUInt32(crc));
            }
            else
            {
                www = WWW.LoadFromCacheOrDownload(path, version);
            }
        }
        else
        {
            www = new WWW(path);
        }
        Debug.LogWarning(path);

        if (mBundleLoadType == BundleLoadType.LoadPKAtlas)
        {
            // The loading screen is kept in a static field, so it is created once and reused
            // across loads.
            if (ui_loading == null)
            {
                ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(ClientGlobalData.UIPrefabPath + "UILoading");
            }

            ui_loading.SetLoadingTips(name_exp);
            RoleCardItem item = RoleCard.Instance.RandRoleCard();
            ui_loading.SetRoleCardInfo(item);
        }

        // Only waits for the download. Completion is handled by polling in Update, not after this
        // yield.
        yield return www;

    }

    private void Update()
    {
        if (www != null)
        {
            if (!www.isDone)
            {
                if (mBundleLoadType == BundleLoadType.LoadWordSound)
                {
                    // progress runs from 0 to 1 and is forwarded unchanged.
                    SetProgress(www.progress);
                }
                else if (mBundleLoadType == BundleLoadType.LoadPKAtlas)
                {
                    if (ui_loading == null)
                    {
                        ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(ClientGlobalData.UIPrefabPath + "UILoading");
                    }
                    ui_loading.SetDownloadProgress(www.progress);
                }
            }
            else if (www.isDone)
            {
                Debug.LogWarning("www.isDone");
                // Forces the bar to full before finishing, because the last progress shown while
                // polling can be below 1.
                SetProgress(1);
                DownLoadFinish();
            }
        }
    }

    private void SetProgress(float value)
    {
        if (mBundleLoadType == BundleLoadType.LoadWordSound)
        {
            UIMgr.Single().GetUI<UICardDes>().SetDownloadProgress(value);
        }

        if (mBundleLoadType == BundleLoadType.LoadPKAtlas)
        {
            if (ui_loading == null)
            {
                ui_loading = UIMgr.Single().CreateOrGetUI<UILoading>(ClientGlobalData.UIPrefabPath + "UILoading");
            }
            ui_loading.SetDownloadProgress(value);
        }
    }

    private void DownLoadFinish()
    {
        // On error the PK check loop is stopped and a message box is shown. Its OK action posts UI
        // message 50.
        if (www.error != null)
        {
            PKAssetBundleManager.mIsStartCheck = false;
            if (!ClientGlobalData.OffLineMode)
            {
                UITools.showMessageBox(PromptErrorType.NetworkError, "下载错误", www.error, NetWorkException, null);
            }
            else
            {
                UITools.showMessageBox(PromptErrorType.NetworkError, "温馨提示", "当前网络不可用，请检查网络设置！", NetWorkException, null);
            }
            www.Dispose();
            www = null;
        }
        else
        {
            bundle = www.assetBundle;
            if (mLoadBundleSuccess != null)
            {
                // The callback receives the bundle before www is disposed and cleared.
                mLoadBundleSuccess(bundle, mBundleName);
            }
            www.Dispose();
            www = null;

            if (mBundleLoadType == BundleLoadType.LoadPKAtlas)
            {
                // An empty name list means every queued PK bundle has loaded, so the loading
                // screen shows its button. Otherwise the manager is run again to start the next
                // download.
                if (PKAssetBundleManager.mBundleName.Count == 0)
                {
                    PKAssetBundleManager.mIsStartCheck = false;
                    ui_loading.ShowBtn();
                }
                else
                {
                    Debug.LogWarning("next loading^^^");
                    PKAssetBundleManager.mIsStartCheck = true;
                    PKAssetBundleManager.Instance.Update();
                }
            }
        }
    }

    private static void NetWorkException(object param)
    {
        UIMgr.Single().postMsg(50, null);
    }
}
