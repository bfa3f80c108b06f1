//玩家称号
public struct PlayerTitleItem
{
    /// <summary>
    /// All seven fields are strings, and type is kept as text rather than as an enum.
    /// </summary>
    public string id;
    public string work;
    public string effect;
    public string name;
    public string description;
    public string type;
    public string title;
}
