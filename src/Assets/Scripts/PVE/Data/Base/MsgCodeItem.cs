//消息码表
public struct MsgCodeItme
{
    /// <summary>
    /// Every field is a string, the id included.
    /// </summary>
    public string id;
    public string name;
    public string content;
}
