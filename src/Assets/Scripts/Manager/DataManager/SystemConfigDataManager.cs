/*
 * Holds the share settings object, built once per manager in the constructor, and a field that
 * each manager sets to point at itself.
 */
using LitJson;
using UnityEngine;

public class SystemConfigDataManager  {


    public ShareWeiChat shareWeiChat;

    public SystemConfigDataManager Instance;

    public SystemConfigDataManager()
    {
        shareWeiChat = new ShareWeiChat();
        Instance = this;
    }
}

public class ShareWeiChat
{
    public string app_id;
    public string content;
    public string image;
    public string title;
    public string desc;
    public string url;
    public string siteUrl;
    public string site;
    public string musicUrl;
    public string ToString()
    {
        // Pairs are joined with no separator: app_id "x" and content "y" make the text start as
        // "app_id=xcontenty".
        return "app_id=" + this.app_id+
            "content" + this.content +
            "image=" + this.image +
            "title=" + this.title +
            "desc= " + this.desc +
            "url=" + this.url +
            "siteUrl=" + this.siteUrl +
            "site=" + this.site +
            "musicUrl=" + this.musicUrl;
    }
}
