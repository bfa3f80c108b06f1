/// <summary>
/// pk资源联包，美术提供词卡与声音混合图集存在
/// </summary>
public struct PKBundle
{
    /// <summary>
    /// Both fields are strings; a default struct leaves them null, not empty.
    /// </summary>
    public string name;
    public string nameExp;
}
