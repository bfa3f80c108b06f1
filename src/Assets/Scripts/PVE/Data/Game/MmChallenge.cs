//魔魂竞技场
public struct MmChallenge
{
    /// <summary>
    /// All seven fields are strings, including id and type.
    /// </summary>
    public string id;
    public string flag;
    public string name;
    public string resources;
    public string type;
    public string describtion;
    public string monster;
}
