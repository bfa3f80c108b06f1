/*
 * Sharing entity. Create attaches it under the first home entity and loads two share templates,
 * from a cached XML file if one exists or otherwise from the server, caching the reply. init
 * registers the share message and sets up ShareSDK with one WeChat app id for three WeChat
 * platform types. A share message opens a mask panel, then uses the second template when
 * parameters come with it and the first otherwise. The chosen template's title and url
 * placeholders are filled from PlayerData and BagData, the content is sent to the WeChat timeline,
 * and the result is only logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Eb;
using LitJson;
using UnityEngine;
using Mono.Xml;
using System.Security;

public class CEtClientSocialAnalysis : CEntity
{
    /// <summary>
    /// Both constants are used as given: the app id goes into every WeChat platform config, and the
    /// key is passed to ShareSDK.open.
    /// </summary>
    public const string WeChartAppID = "YOUR_WECHAT_APP_ID";
    public const string ShareSDKID = "YOUR_SHARESDK_APP_KEY";

    /// <summary>
    /// Template for a plain share, filled from the WeiChat element. mShareWeiChat2 comes from
    /// WeiChat02 and is used when the share message carries parameters.
    /// </summary>
    public ShareWeiChat mShareWeiChat = new ShareWeiChat();
    public ShareWeiChat mShareWeiChat2 = new ShareWeiChat();
    //------------------------------------------------------------------------------
    public CEtClientSocialAnalysis(string guid)
    {
        mEntityType = _eEtType.EtSocialAnalysis;
        mEntityTypeStr = _eEtType.EtSocialAnalysis.ToString();
    }

    //------------------------------------------------------------------------------
    public override void Create()
    {
        CEntity homeEnit = CClientApp.get().EntityMgr.findFirstEntity(_eEtType.EtHome);
        setParent(homeEnit, -1);
        // When the config comes from the server, both templates stay unfilled until
        // ResLoadShareConfig parses the reply.
        LoadShareConfig();
    }

    //------------------------------------------------------------------------------
    public override void init()
    {
        regMsg(_MSG_DEFINE_.MSG_OP_SHARE);
        registerSharePlatform();
    }

    //------------------------------------------------------------------------------
    private void registerSharePlatform()
    {
        // ShareSDK is opened with the key before the same app_id table is set for the WeChat
        // session, timeline and favourites platform types.
        cn.sharesdk.unity3d.ShareSDK.setCallbackObjectName("Main Camera"); 
        cn.sharesdk.unity3d.ShareSDK.open(ShareSDKID);
        
        Hashtable appPlatformConfig = new Hashtable(); 
        appPlatformConfig.Add("app_id", WeChartAppID);

        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d
                .PlatformType.WeChatSession, appPlatformConfig);
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d
                .PlatformType.WeChatTimeline, appPlatformConfig);
        cn.sharesdk.unity3d.ShareSDK.setPlatformConfig(cn.sharesdk.unity3d
                .PlatformType.WeChatFav, appPlatformConfig);
    }
    
    //------------------------------------------------------------------------------
    public override void update(float elapsed_tm)
    {
    }

    //------------------------------------------------------------------------------
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        switch (msg_id)
        {
            case _MSG_DEFINE_.MSG_OP_SHARE:
                UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask");

                if(vec_param != null)
                {
                    // vec_param[0] goes through ToString and Convert.ToInt32, so a non-numeric
                    // value throws FormatException before anything is shared.
                    int myID = Convert.ToInt32(vec_param[0].ToString());
                    this.ShowSharePanle2(this.mShareWeiChat2);
                }
                else
                {
                    this.ShowSharePanle(this.mShareWeiChat);
                }
                break;
        }
    }

    //------------------------------------------------------------------------------
    private void LoadShareConfig()
    {        
        string file_content = string.Empty;
        string path = UITools.GetLocalFilePath();
        //本地没有读取服务器拉取
        if (FileMgr.CheckFileIsExit(path + LocalFileNameMgr.shareConfig))
        {
            // A cached file is parsed without contacting the server. The server reply is written
            // to this same file, so later loads can read it locally.
            file_content = FileMgr.ReadFile(path, LocalFileNameMgr.shareConfig);
            ParseShareConfig(file_content);
        }
        else
        {
            Dictionary<string, string> postParam = new Dictionary<string, string>();
            // The request is keyed by the player's uid, and its reply goes to ResLoadShareConfig.
            postParam["userid"] = PlayerData.uid;
            string server_address = NetWorkProtocol.Http_System_Config;
            HttpHelper.reqeust(server_address, postParam, this.ResLoadShareConfig, true, "加载中", string.Empty, null);
        }        
    }

    //------------------------------------------------------------------------
    private void ResLoadShareConfig(string res_data, ReturnState ret_state)
    {
        // Only SUCCESS is handled. Other states leave the templates as they are and show no
        // prompt.
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                {
                    if (res_data != string.Empty)
                    {
                        // The reply is parsed before it is written, so text that makes the parser
                        // throw is never cached. An empty reply shows an error box and is neither
                        // parsed nor cached.
                        ParseShareConfig(res_data);
                        FileMgr.WriteFile(UITools.GetLocalFilePath(), LocalFileNameMgr.shareConfig, res_data);
                    }
                    else
                    {
                        UITools.showMessageBox(PromptErrorType.NetworkError, "系统提示", "读取分享配置错误");
                    }
                    break;
                }
        }
    }

    //------------------------------------------------------------------------
    private void ParseShareConfig(string config_data)
    {
        if (config_data != string.Empty)
        {
           
            // Mono's SecurityParser turns the XML into a SecurityElement tree, and only the root's
            // direct children are checked.
            SecurityParser sp = new SecurityParser();
            sp.LoadXml(config_data);
            SecurityElement se = sp.ToXml();
            foreach (SecurityElement ss in se.Children)
            {
                // WeiChat fills the first template and WeiChat02 the second, and other tags are
                // skipped. A repeated tag overwrites the earlier values, and a missing attribute
                // gives null from Attribute.
                if (ss.Tag == "WeiChat")
                {
                    mShareWeiChat.app_id = ss.Attribute("AppId");
                    mShareWeiChat.content = ss.Attribute("content");
                    mShareWeiChat.image = ss.Attribute("image");
                    mShareWeiChat.title = ss.Attribute("title");
                    mShareWeiChat.desc = ss.Attribute("desc");
                    mShareWeiChat.url = ss.Attribute("url");
                    mShareWeiChat.siteUrl = ss.Attribute("siteUrl");
                    mShareWeiChat.site = ss.Attribute("site");
                    mShareWeiChat.musicUrl = ss.Attribute("musicUrl");
                }
                if (ss.Tag == "WeiChat02")
                {
                    mShareWeiChat2.app_id = ss.Attribute("AppId");
                    mShareWeiChat2.content = ss.Attribute("content");
                    mShareWeiChat2.image = ss.Attribute("image");
                    mShareWeiChat2.title = ss.Attribute("title");
                    mShareWeiChat2.desc = ss.Attribute("desc");
                    mShareWeiChat2.url = ss.Attribute("url");
                    mShareWeiChat2.siteUrl = ss.Attribute("siteUrl");
                    mShareWeiChat2.site = ss.Attribute("site");
                    mShareWeiChat2.musicUrl = ss.Attribute("musicUrl");
                }
            }
        }              
    }

    private void ShowSharePanle(ShareWeiChat ShareWeiChatData)
    {
        
        Debug.Log("CEtClientSociaAnalysis.ShowSharePanel()");
        // star is the latest completed chapter, raised to 1 when it is 0 or less, e.g. -1 or 0
        // both give 1, while 4 stays 4.
        int star = PlayerData.latestCompleteChapter;
        if (star <= 0)
        {
            star = 1;
        }

        // define the share content
        Hashtable content = new Hashtable();  
        content["content"] = ShareWeiChatData.content;  
        content["image"] = ShareWeiChatData.image; 
        // Every '0' character in the title is replaced, e.g. star 3 turns "Chapter 0" into
        // "Chapter 3". The template's title and url must be set, since Replace is called on them.
        content["title"] = ShareWeiChatData.title.Replace("0",star + string.Empty);  
        content["description"] =ShareWeiChatData.desc;  
        content["siteUrl"] = ShareWeiChatData.siteUrl;  
        content["musicUrl"] = ShareWeiChatData.musicUrl;

        Debug.Log("================ " + content["title"]);
        string url = ShareWeiChatData.url;
        // The url placeholders value01 to value04 become the role-card count, the dictZiCard
        // count, star and uid, e.g. 5 role cards turn value01 into 5.
        url = url.Replace("value01", BagData.dictRoleCard.Count + string.Empty);
        url = url.Replace("value02", BagData.dictZiCard.Count + string.Empty);
        url = url.Replace("value03", star + string.Empty);
        url = url.Replace("value04", PlayerData.uid + string.Empty);

        content["url"] =url; 
        // type is the integer of the News content type sent as a string, and site is fixed. The
        // share goes to the WeChat timeline with ShareResultHandler as callback.
        content["type"] = Convert.ToString((int)cn.sharesdk.unity3d.ContentType.News);  
        content["site"] = "ShareSDK";
        
        cn.sharesdk.unity3d.ShareResultEvent event1 = new cn.sharesdk.unity3d.ShareResultEvent(this.ShareResultHandler);
        cn.sharesdk.unity3d.ShareSDK.shareContent(cn.sharesdk.unity3d.PlatformType.WeChatTimeline, content, event1); 
    }
    /// <summary>
    /// 分享时第二个公众号图文
    /// </summary>
    /// <param name="ShareWeiChatData"></param>
    private void ShowSharePanle2(ShareWeiChat ShareWeiChatData)
    {

        Debug.Log("CEtClientSociaAnalysis.ShowSharePanel()");
        int star = PlayerData.latestCompleteChapter;
        if (star <= 0)
        {
            star = 1;
        }

        // define the share content
        Hashtable content = new Hashtable();
        content["content"] = ShareWeiChatData.content;
        content["image"] = ShareWeiChatData.image;
        content["title"] = ShareWeiChatData.title.Replace("0", star + string.Empty);
        content["description"] = ShareWeiChatData.desc;
        content["siteUrl"] = ShareWeiChatData.siteUrl;
        content["musicUrl"] = ShareWeiChatData.musicUrl;

        Debug.Log("================ " + content["title"]);
        string url = ShareWeiChatData.url;
        // This template fills two placeholders: value01 becomes yaoQingMaCode and value02 becomes
        // p_uid. Any value03 or value04 in its url stays as written.
        url = url.Replace("value01", PlayerData.yaoQingMaCode + string.Empty);

        url = url.Replace("value02", PlayerData.p_uid + string.Empty);

        content["url"] = url;
        content["type"] = Convert.ToString((int)cn.sharesdk.unity3d.ContentType.News);
        content["site"] = "ShareSDK";

        cn.sharesdk.unity3d.ShareResultEvent event1 = new cn.sharesdk.unity3d.ShareResultEvent(this.ShareResultHandler);
        cn.sharesdk.unity3d.ShareSDK.shareContent(cn.sharesdk.unity3d.PlatformType.WeChatTimeline, content, event1);
    }

    private void ShareResultHandler(cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable shareInfo, Hashtable error, bool end)
    {
        // Success logs shareInfo as JSON, failure logs error_code and error_msg, and cancel logs a
        // note. Other states and the end flag are ignored.
        if (state == cn.sharesdk.unity3d.ResponseState.Success)
        {
            UnityEngine.Debug.Log("share result :");
            UnityEngine.Debug.Log(MiniJSON.jsonEncode(shareInfo));
        }
        else if (state == cn.sharesdk.unity3d.ResponseState.Fail)
        {
            UnityEngine.Debug.Log("fail! error code = " + error["error_code"] + "; error msg = " + error["error_msg"]);
        }
        else if (state == cn.sharesdk.unity3d.ResponseState.Cancel)
        {
            UnityEngine.Debug.Log("cancel !");
        }
    }

    //------------------------------------------------------------------------------
    public override void release()
    {
        Debug.Log("-----------CEtClientSocialAnalysis::release----------------");
    }
}

//------------------------------------------------------------------------------
/// <summary>
/// 客户端社交分享实体工厂类
/// </summary> 
//------------------------------------------------------------------------------
public class CEtClientSocialAnalysisFactory : CEntityFactory
{
    public CEtClientSocialAnalysisFactory()
    {
    }

    public override short getEntityType()
    {
        // The type id is EtSocialAnalysis cast to short.
        return (short)_eEtType.EtSocialAnalysis;
    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtSocialAnalysis.ToString();
    }

    public override CEntity createEntity(CEntityMgr entity_mgr,
        ref _tEntityLoadRequest load_data)
    {
        CEtClientSocialAnalysis entity = new CEtClientSocialAnalysis(load_data.entity_guid);
        return entity;
    }
}
