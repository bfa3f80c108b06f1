/*
 * Loads the asset bundle configuration before the next startup step. A cached local file is parsed
 * directly; otherwise readXML.php is requested, and the reply is parsed and cached. Success in
 * either path raises the inherited success flag, which Update turns into EndStep.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

public class ParseBundleStep : StepBase
{

    public ParseBundleStep()
    {
    }

    public override void StartStep()
    {
        ShowMask();

        success = false;
        LoadAssetBundleConfig();
    }

    public void LoadAssetBundleConfig()
    {
        string config_data = string.Empty;

        string path = UITools.GetLocalPath();

        // The cached branch has no try/catch, so a file that AssetBundleManager cannot parse
        // throws out of StartStep instead of prompting a retry.
        if (FileMgr.CheckFileIsExit(path + LocalFileNameMgr.AssetBundleConfig))
        {
            config_data = FileMgr.ReadFile(path, LocalFileNameMgr.AssetBundleConfig);
            AssetBundleManager.ParseAssetBundleConfig(config_data);
            success = true;
        }
        else
        {
			// The device parameter is tv only on the TV platform and android on every other
			// platform.
			if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				dict["device"] = "tv";
				HttpHelper.reqeust(ClientGlobalData.ConfigPath + "readXML.php", dict, ResLoadConfig, true, "加载用户配置", string.Empty);	
			}
			else
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				dict["device"] = "android";
				HttpHelper.reqeust(ClientGlobalData.ConfigPath + "readXML.php", dict, ResLoadConfig, true, "加载用户配置", string.Empty);	
			}
           
        }
    }

    void ResLoadConfig(string res_data, ReturnState ret_state)
    {
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                try
                {
                    AssetBundleManager.ParseAssetBundleConfig(res_data);
                    // Written only after parsing succeeds, through GetLocalFilePath, while the
                    // existence check and the read use GetLocalPath.
                    FileMgr.WriteFile(UITools.GetLocalFilePath(), LocalFileNameMgr.AssetBundleConfig, res_data);
                    success = true;
                }
                catch (Exception e)
                {
                    Debug.LogError("解析配置文件出错:" + e.Message);
                    UITools.showMessageBox(PromptErrorType.PasswordError, "登录提示", "解析配置文件出错", ReloadAssetBundleConfig);
                }
                break;
            case ReturnState.FAILED:
                ExceptionMgr.HandleException(NetworkErrorType.NetworkRequestFailed, ReloadAssetBundleConfig);
                break;
            case ReturnState.OVERTIME:
                ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime, ReloadAssetBundleConfig);
                break;
        }
    }


    /// <summary>
    /// Retries repeat the full lookup, so the local file is checked again first.
    /// </summary>
    private void ReloadAssetBundleConfig(object param)
    {
        LoadAssetBundleConfig();
    }

    public override void Update()
    {
        if (success)
        {
            EndStep();
            success = false;
        }
    }

}
