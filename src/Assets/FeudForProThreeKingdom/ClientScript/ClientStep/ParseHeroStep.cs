/*
 * Loads hero configuration into Heros.Instance as one startup step. It prefers the cached local
 * file; otherwise it requests the hero config endpoint and caches the reply. Callbacks only set
 * the success flag, and Update ends the step and clears it.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

public class ParseHeroStep :StepBase {

    public ParseHeroStep()
    {
    }

    public override void StartStep()
    {
        ShowMask();
        success = false;
        LoadHeroConfig();
    }

    public override void Update()
    {
        if (success)
        {
            EndStep();
            success = false;
        }
    }

    public void LoadHeroConfig()
    {
        string config_data = string.Empty;

        string path = UITools.GetLocalPath();

        if (FileMgr.CheckFileIsExit(path + LocalFileNameMgr.HeroConfig))
        {
            config_data = FileMgr.ReadFile(path, LocalFileNameMgr.HeroConfig);
            Heros.Instance.GetData(config_data);
            success = true;
        }
        else
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // The request always reports the android device, whatever the platform.
            dict["device"] = "android";
            HttpHelper.reqeust(NetWorkProtocol.Http_Hero_Config, dict, RequestHero, true, "加载用户配置", string.Empty);
        }
    }

    private void RequestHero(string res_data, ReturnState ret_state)
    {
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                try
                {
                    Debug.LogWarning(" RequestHero config_data :" + res_data);
                    // GetData runs before WriteFile, so only parseable data is cached. On failure,
                    // the message box's ReDo repeats the lookup.
                    Heros.Instance.GetData(res_data);
                    FileMgr.WriteFile(UITools.GetLocalFilePath(), LocalFileNameMgr.HeroConfig, res_data);
                    success = true;
                }
                catch (Exception ex)
                {
                    Debug.Log(ex.Message);
                    UITools.showMessageBox(PromptErrorType.PasswordError, "登录提示", "解析配置文件出错", ReDo);
                }

                break;
            case ReturnState.FAILED:
                // Network failure and timeout both retry through ReDo, which checks for the cached
                // file again before requesting.
                ExceptionMgr.HandleException(NetworkErrorType.NetworkRequestFailed, ReDo);
                break;
            case ReturnState.OVERTIME:
                ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime, ReDo);
                break;
        }
    }

    private void ReDo(object param)
    {
        LoadHeroConfig();
    }
}
