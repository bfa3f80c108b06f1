/// <summary>
/// 服务器请求地址, 每次读取时由 ClientGlobalData.ServerAddress 拼出
/// </summary>
public static class NetWorkProtocol
{
    private static string Api(string name) { return ClientGlobalData.ServerAddress + "apiclient/" + name; }
    private static string Config(string name) { return ClientGlobalData.ServerAddress + "config/" + name; }

    // 账号
    public static string Http_User_Register { get { return Api("proxy-register.php"); } }
    public static string Http_User_Login { get { return Api("proxy-login.php"); } }
    public static string Http_User_Login_TV { get { return Api("proxy-tvlogin.php"); } }
    public static string Http_Platform_Check_Login { get { return Api("checkLogin.php"); } }       // SDK 登陆后到服务器校验
    public static string Http_User_Reset_password { get { return Api("proxy-resetPassword.php"); } }
    public static string Http_User_UpdateData { get { return Api("proxy-updateData.php"); } }        // 上传玩家进度
    public static string Http_PK_UpdateData { get { return Api("proxy-updatePK.php"); } }

    // 支付
    public static string Http_request_Android_Pay_State { get { return Api("proxy-androidPayState.php"); } }
    public static string Http_request_Ios_Pay_Success { get { return Api("proxy-iosPaySuccess.php"); } }

    // 配置
    public static string Http_System_Config { get { return Config("readSysConfigXML.php"); } }
    public static string Http_request_File_MD5_Code { get { return Config("readMD5.php"); } }
    public static string Http_Word_Sound_Bundle_Config { get { return Config("WordSoundBundleConfig.php"); } }
    public static string Http_PK_Bundle_Config { get { return Config("PKBundleConfig.php"); } }
    public static string Http_Subject_Config { get { return Config("SubjectConfig.php"); } }
    public static string Http_Hero_Config { get { return Config("HeroConfig.php"); } }
    public static string Http_Small_Enemies_Config { get { return Config("SmallEnemiesConfig.php"); } }
    public static string Http_Enemy_Config { get { return Config("RoleConfig.php"); } }
    public static string Http_Android_Pay_Config { get { return Config("PaymentConfig.php"); } }
    public static string Http_IOS_Pay_Config { get { return Config("PaymentConfig.php"); } }
    public static string Http_Parent_Payment_Config { get { return Config("PaymentPanelConfig.php"); } }
}
