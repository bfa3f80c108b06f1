/// <summary>
/// 本地缓存的服务器配置文件名 (UITools.GetLocalPath() 目录下)
/// </summary>
public static class LocalFileNameMgr
{
    public const string readSysConfigXML = "readSysConfigXML.xml";
    public const string AssetBundleConfig = "AssetBundleConfig.xml";
    public const string WordSoundBundleConfig = "WordSoundBundleConfig.xml";
    public const string PKBundleConfig = "PKBundleConfig.xml";
    public const string SubjectConfig = "SubjectConfig.xml";
    public const string HeroConfig = "HeroConfig.xml";
    public const string SmallEnemiesConfig = "SmallEnemiesConfig.xml";
    public const string RoleConfig = "RoleConfig.xml";
    public const string paymentXML = "PaymentConfig.xml";
    public const string paymentPanelConfigXML = "PaymentPanelConfig.xml";
    public const string shareConfig = "ShareConfig.xml";
}
