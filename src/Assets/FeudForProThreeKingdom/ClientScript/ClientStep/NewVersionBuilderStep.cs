/*
 * Runs the startup configuration check. It loads the system config XML from a local cache file if
 * one exists; otherwise it requests the XML from the server and caches the reply. ParseConfig
 * copies each recognised top-level tag into ModuleVisibleStateData or ClientGlobalData, then
 * decides after the loop whether a forced update is required. The step ends through the inherited
 * success flag that Update polls. When a forced update is needed, success is never set, so the
 * step stays open behind the update prompt.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Mono.Xml;
using System.Security;
using System;

public class NewBuilderStep : StepBase
{
    int versionNum;
    /// <summary>
    /// Local directory found by GetSystemConfig, kept so the server callback writes the cache to
    /// the same place it checked.
    /// </summary>
    string path;


    public NewBuilderStep()
    {
    }

    public override void StartStep()
    {
        ShowMask();
        GetSystemConfig();
    }

    /// <summary>
    /// 获取系统配置
    /// </summary>
    void GetSystemConfig()
    {
        string config_data = string.Empty;
        path = UITools.GetLocalPath();
        // While the cached file exists, the server is not asked, so new server settings reach the
        // client only once the file is gone.
        if (FileMgr.CheckFileIsExit(path + LocalFileNameMgr.readSysConfigXML))
        {
            Debug.LogError("读取本地文件" + LocalFileNameMgr.readSysConfigXML);
            config_data = FileMgr.ReadFile(path, LocalFileNameMgr.readSysConfigXML);
            ParseConfig(config_data);
        }
        else
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // The config request sends an empty userid.
            dict["userid"] = string.Empty;
            HttpHelper.reqeust(ClientGlobalData.ConfigPath + "readSysConfigXML.php", dict, RequestShareConfigCallBack, true, "正在读取服务器数据", string.Empty);
        }
    }

    /// <summary>
    /// 游戏系统切换配置回调
    /// </summary>
    /// <param name="res_data"></param>
    /// <param name="ret_state"></param>
    void RequestShareConfigCallBack(string res_data, ReturnState ret_state)
    {
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                // Parsing comes before writing, so a reply that makes ParseConfig throw is not
                // cached. An empty reply shows a retry prompt instead.
                if (res_data != string.Empty)
                {
                    ParseConfig(res_data);
                    FileMgr.WriteFile(path, LocalFileNameMgr.readSysConfigXML, res_data);
                }
                else
                {
                    UITools.showMessageBox(PromptErrorType.NetworkError, "温馨提示", "读取系统配置错误,请重试!", RetryLoginNetwork);
                }
                break;
            case ReturnState.OVERTIME:
                ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime, RetryLoginNetwork);
                break;
            case ReturnState.FAILED:
                // On iOS a failed request ends the step without any config, leaving
                // ModuleVisibleStateData at its existing values; other platforms report the error
                // and retry.
                if (ClientRoot.get().gamePlatformType == GamePlatformType.IOS)
                {
                    success = true;
                }
                else
                    ExceptionMgr.HandleException(NetworkErrorType.NetworkRequestFailed, RetryLoginNetwork);
                break;
        }
    }

    /// 继续请求游戏配置
    private void RetryLoginNetwork(object o)
    {
        // Re-runs the whole lookup, so a file cached in the meantime is read instead of requesting
        // again.
        GetSystemConfig();
    }

    /// 解析版本回掉数据
    private void ParseConfig(string config_data)
    {
        Debug.Log(config_data);
        Mono.Xml.SecurityParser p = new Mono.Xml.SecurityParser();
        p.LoadXml(config_data);
        // Only the root's direct children are examined. Unknown tags are ignored, and apart from
        // PayChapterList no nested elements are read.
        SecurityElement relust = p.ToXml();

        bool is_need_update = false;
        bool isForceUpdate = false;
        string websiteUrl = string.Empty;
        string updateType = string.Empty;

        // Only an AppURL tag ending in Android plus the channel label supplies the update URL,
        // whatever the platform.
        updateType = "Android" + LJSDK.Instance.getChannelLabel();
        foreach (SecurityElement oseBase in relust.Children)
        {
            if (oseBase.Tag == "WeiChat")
            {
            }
            else if (oseBase.Tag == "YaoQingMa")
            {
                // Flag tags are true only when their show attribute is exactly "1". A missing
                // attribute makes SecurityElement.Attribute return null, and the ToString call
                // then throws out of ParseConfig.
                ModuleVisibleStateData.Instance.InvitationCodeState = (oseBase.Attribute("show").ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "PingJia")
            {
                ModuleVisibleStateData.Instance.PingJiaState = (oseBase.Attribute("show").ToString().ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "FenXiang")
            {
                ModuleVisibleStateData.Instance.FenXiangState = (oseBase.Attribute("show").ToString().ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "HuanCun")
            {
                ModuleVisibleStateData.Instance.HuanCunState = (oseBase.Attribute("show").ToString().ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "WaitSec")
            {
                // Numeric attributes go through Convert.ToInt32, which throws on non-numeric text.
                ModuleVisibleStateData.Instance.WaitSec = Convert.ToInt32(oseBase.Attribute("sec").ToString());
            }
            else if (oseBase.Tag == "HuiFuGouMai")
            {
                ModuleVisibleStateData.Instance.HuiFuGouMai = (oseBase.Attribute("show").ToString().ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "LiuYiFestival")
            {
                ModuleVisibleStateData.Instance.ShowLiuYiFestivalTimes =Convert.ToInt32(oseBase.Attribute("show").ToString());
            }
            else if (oseBase.Tag == "PKOpenChapter")
            {
                ModuleVisibleStateData.Instance.PKOpenChapter = Convert.ToInt32(oseBase.Attribute("sec").ToString());
            } 
            else if (oseBase.Tag == "WebURL")
            {
                ModuleVisibleStateData.Instance.mWebUrl = oseBase.Attribute("sec").ToString();
            }else if (oseBase.Tag == "IsShowActivity") {
                ModuleVisibleStateData.Instance.IsShowActivity = (oseBase.Attribute("show").ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "IsShowActivityAuto")
            {
                ModuleVisibleStateData.Instance.IsAutoShowActivity = (oseBase.Attribute("show").ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "IsNeedGuidePK")
            {
                ModuleVisibleStateData.Instance.IsNeedGuidePK = (oseBase.Attribute("show").ToString() == "1" ? true : false);
            }
            else if (oseBase.Tag == "PayChapterList")
            {
                foreach (SecurityElement PayItemBase in oseBase.Children)
                {
                    if (PayItemBase.Tag == "PayItem")
                    {
                        int payID = int.Parse(PayItemBase.Attribute("PayID"));
                        int payChapter = int.Parse(PayItemBase.Attribute("PayChapter"));
                        // Each PayItem under PayChapterList is added through Add_PayChater_Data;
                        // other child tags there are skipped.
                        ModuleVisibleStateData.Instance.Add_PayChater_Data(payID,payChapter);
                    }
                }
            }
            else if (oseBase.Tag == "PKPayInfo")
            {
                ModuleVisibleStateData.Instance.PKPayChapterID = Convert.ToInt32(oseBase.Attribute("ChapterID").ToString());
                ModuleVisibleStateData.Instance.PayPrice = Convert.ToInt32(oseBase.Attribute("PayPrice").ToString());
            }
            else if (oseBase.Tag == "BundleIP")
            {
                string ip = oseBase.Attribute("IP").ToString();
                ClientGlobalData.ResetBoundleAddress(ip);
            }
            else if (oseBase.Tag == "VersionNumber")
            {
                string serversion = oseBase.Attribute("versionNo").ToString();
                //比较运行程序的版本大小，确定运行程序是否需要更新
                if (CompareVersion(serversion, ClientRoot.get().versionNum) > 0)
                {
                    is_need_update = true;
                }
            }
            else if (oseBase.Tag == "AppURL_" + updateType)
            {
                websiteUrl = oseBase.Attribute("url").ToString();
                isForceUpdate = (oseBase.Attribute("isForceUpdate").ToString() == "1" ? true : false);
            }
        }

        // Both conditions are needed. A newer version without isForceUpdate, or a forced flag
        // without a newer version, lets the step finish. Tag order does not matter because the
        // decision waits until the loop ends.
        if (is_need_update && isForceUpdate)
        {
            // The prompt hands websiteUrl to OpenURL. Success stays false, so the step does not
            // end.
            UITools.showMessageBox(PromptErrorType.NetworkError, "系统提示", "请更新应用程序", OpenURL, websiteUrl);
        }
        else
        {
            success = true;
        }
    }

    public override void Update()
    {
        if (success)
        {
            Debug.Log("版本检测完毕！");
            EndStep();
            success = false;
        }
    }

    /// <summary>
    /// Compares dot-separated versions part by part as integers, treating missing parts as 0. For
    /// example, "1.2.10" against "1.2.9" is positive because 10 &gt; 9, and "1.2" against "1.2.0"
    /// is 0. Non-numeric parts make Convert.ToInt32 throw.
    /// </summary>
    private static int CompareVersion(string a, string b)
    {
        string[] pa = a.Split('.');
        string[] pb = b.Split('.');
        for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
        {
            int x = i < pa.Length ? Convert.ToInt32(pa[i]) : 0;
            int y = i < pb.Length ? Convert.ToInt32(pb[i]) : 0;
            if (x != y) return x.CompareTo(y);
        }
        return 0;
    }

    private static void OpenURL(object param)
    {
        // The parameter must be the URL string that was passed to showMessageBox.
        Application.OpenURL((string)param);
    }
}
