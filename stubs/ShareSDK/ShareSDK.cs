// Stand-in for the ShareSDK Unity plug-in (namespace cn.sharesdk.unity3d), written for this project from
// its one caller, CEtClientSocialAnalysis: open / setCallbackObjectName / setPlatformConfig are recorded,
// and shareContent reports "not shared" (ResponseState.Fail with an error table) to the result handler.
// There is no share service here.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        WeChatSession,
        WeChatTimeline,
        WeChatFav
    }

    public enum ResponseState
    {
        Success,
        Fail,
        Cancel
    }

    public enum ContentType
    {
        News
    }

    public delegate void ShareResultEvent(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end);

    public class ShareSDK
    {
        public static void open(string appKey)
        {
            Debug.Log("ShareSDK.open " + appKey);
        }

        public static void setCallbackObjectName(string objectName)
        {
        }

        public static void setPlatformConfig(PlatformType type, Hashtable configInfo)
        {
        }

        public static void shareContent(PlatformType type, Hashtable content, ShareResultEvent resultEvent)
        {
            Debug.Log("ShareSDK.shareContent " + type + ": no share service in this player, not shared");
            if (resultEvent == null) return;
            var error = new Hashtable();
            error["error_code"] = -1;
            error["error_msg"] = "no share service";
            resultEvent(ResponseState.Fail, type, null, error, true);
        }
    }
}
