using UnityEngine;

/// <summary>
/// Starts at 1, so 0 or a default value matches no error member.
/// </summary>
public enum NetworkErrorType
{
    // 用户名不存在
    UserNotExit = 1,

    // 用户名格式错误
    UserNameFormatError,

    // 密码格式错误
    PasswordFormatError,

    // 确认密码错误
    ConfirmPasswordError,

    // 密码错误
    PasswordError,

    // 未知错误
    UnknownError,

    // 网络请求失败
    NetworkRequestFailed,

    // 网络请求超时
    NetWorkRequestOvertime
}
