/// <summary>
/// 网络/账号错误提示：按错误类型显示文字，确定后调用 retry
/// </summary>
public class ExceptionMgr
{
    public static void HandleException(NetworkErrorType type, CallBackDelegate retry = null)
    {
        string text;
        switch (type)
        {
            case NetworkErrorType.UserNotExit: text = "用户名不存在"; break;
            case NetworkErrorType.UserNameFormatError: text = "用户名格式错误"; break;
            case NetworkErrorType.PasswordFormatError: text = "密码格式错误"; break;
            case NetworkErrorType.ConfirmPasswordError: text = "两次输入的密码不一致"; break;
            case NetworkErrorType.PasswordError: text = "密码错误"; break;
            case NetworkErrorType.NetworkRequestFailed: text = "网络请求失败,请检查网络后重试"; break;
            case NetworkErrorType.NetWorkRequestOvertime: text = "网络请求超时,请重试"; break;
            default: text = "未知错误"; break;
        }
        UITools.showMessageBox(PromptErrorType.NetworkError, "温馨提示", text, retry, null);
    }
}
