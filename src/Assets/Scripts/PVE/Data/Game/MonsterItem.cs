//魔魂竞技场
public struct MonsterItem
{
    /// <summary>
    /// Numeric stats such as mana, lv and life are stored as strings.
    /// </summary>
    public string id;
    public string mana;
    public string name;
    public string lv;
    public string life;
    public string headid;
}
