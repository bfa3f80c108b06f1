using UnityEngine;

/// <summary>
/// Starts at 0, so a default or unset value reads as NetworkError.
/// </summary>
public enum PromptErrorType
{
    //网络提示
    NetworkError,

    //账号错误
    AccountError,

    //密码错误
    PasswordError,

    //确认密码错误
    ConfirmPasswordError,

    // 普通网络错误提示
    CommoneError,

    // 注册失败
    RegisterError,

    // 付费提示
    PaymentTips,

    // 选择模式
    SelectMode
}
