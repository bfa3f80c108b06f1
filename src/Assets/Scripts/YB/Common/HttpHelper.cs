/*
 * Starts a request on a new HttpAccess object that survives scene loads. For foreground requests
 * it shows a UIMask labelled with title. Unless title equals one of the two listed strings, it
 * adds the user id and password from PlayerData to the form.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class HttpHelper
{
    public static void reqeust(string _url, Dictionary<string,string> dict_data,Action<string,ReturnState> _callBack, bool runInBackground = true, string title = "加载中" ,string byte_name="",byte[] byte_data=null)
    {
        GameObject go = new GameObject();
        GameObject.DontDestroyOnLoad(go);
       HttpAccess access= go.AddComponent<HttpAccess>();

        if (!runInBackground)
        {
            UIMask mask = UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask");
            mask.SetNetwordState(title);
        }
        if (title == "正在注册中" || title == "正在登陆中")
        {
        }
        else
        {
            // This writes into the caller's dictionary, and a null dict_data throws here.
            dict_data["userid"] = PlayerData.uid;
            dict_data["password"] = PlayerData.password;
        }
       
        access.Request(_url, dict_data, _callBack, byte_name, byte_data, runInBackground);
    }
}
