/*
 * Loads the PK bundle configuration into PKAssetBundleLoader.Instance. It reads a cached local
 * file when one exists; otherwise it fetches the config from the PK bundle endpoint and caches the
 * reply. Completion is signalled through the success flag, which Update polls to call EndStep
 * once.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

public class ParsePKBundleStep : StepBase
{

    public ParsePKBundleStep()
    {
    }

    public override void StartStep()
    {
        ShowMask();
        // Reset before loading, because the cached branch sets success synchronously inside
        // LoadPKBundleConfig; clearing it afterwards would lose that result.
        success = false;
        LoadPKBundleConfig();
    }

    public override void Update()
    {
        if (success)
        {
            EndStep();
            success = false;
        }
    }

    public void LoadPKBundleConfig()
    {
        string config_data = string.Empty;
        string path = UITools.GetLocalPath();

        // No try/catch here, so a cached file that getData rejects throws out of StartStep.
        if (FileMgr.CheckFileIsExit(path + LocalFileNameMgr.PKBundleConfig))
        {
            config_data = FileMgr.ReadFile(path, LocalFileNameMgr.PKBundleConfig);
            PKAssetBundleLoader.Instance.getData(config_data);
            success = true;
        }
        else
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict["device"] = "android";
            HttpHelper.reqeust(NetWorkProtocol.Http_PK_Bundle_Config, dict, RequestPK, true, "加载用户配置", string.Empty);
        }
    }

    private void RequestPK(string res_data, ReturnState ret_state)
    {
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                try
                {
                    Debug.LogWarning(" RequestPK config_data :" + res_data);
                    // Parsing comes before writing, so an unparseable reply is not cached and the
                    // retry goes back to the server.
                    PKAssetBundleLoader.Instance.getData(res_data);
                    FileMgr.WriteFile(UITools.GetLocalFilePath(), LocalFileNameMgr.PKBundleConfig, res_data);
                    success = true;
                }
                catch (Exception ex)
                {
                    Debug.Log(ex.Message);
                    UITools.showMessageBox(PromptErrorType.PasswordError, "登录提示", "解析配置文件出错", ReDo);
                }
                break;
            case ReturnState.FAILED:
                ExceptionMgr.HandleException(NetworkErrorType.NetworkRequestFailed, ReDo);
                break;
            case ReturnState.OVERTIME:
                ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime, ReDo);
                break;
        }
    }

    private void ReDo(object param)
    {
        LoadPKBundleConfig();
    }
}
