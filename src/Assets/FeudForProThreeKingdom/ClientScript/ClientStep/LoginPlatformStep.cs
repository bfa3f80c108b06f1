using UnityEngine;

/// <summary>
/// 平台登陆: Android_Platform 通过 SDK 登陆, 其余平台直接成功.
/// SDK 的结果以消息33回到 CEtClientLogin, 由它向服务器校验并交给 LoginServerStep.ResLogin 继续流程.
/// </summary>
public class LoginPlatformStep : StepBase
{
    private bool waitSDK;

    public LoginPlatformStep()
    {
    }

    public override void StartStep()
    {
        success = false;
        if (ClientRoot.get().gamePlatformType == GamePlatformType.Android_Platform)
        {
            ShowMask();
            if (AndroidSDKDemo.Instance == null)
            {
                GameObject go = new GameObject("AndroidSDKDemo");
                GameObject.DontDestroyOnLoad(go);
                go.AddComponent<AndroidSDKDemo>();
            }
            waitSDK = true;     // AndroidSDKDemo.Start 之后才有 Instance
        }
        else
        {
            success = true;
        }
    }

    public override void Update()
    {
        if (waitSDK && AndroidSDKDemo.Instance != null)
        {
            waitSDK = false;
            AndroidSDKDemo.Instance.Login();
        }
        if (success)
        {
            EndStep();
            success = false;
        }
    }
}
