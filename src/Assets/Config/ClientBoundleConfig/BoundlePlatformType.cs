/// <summary>
/// 资源包平台
/// </summary>
public enum BoundlePlatformType
{
    Win,
    OS,
    IOS,
    Android,
}
