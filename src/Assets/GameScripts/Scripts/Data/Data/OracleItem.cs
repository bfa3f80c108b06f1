/// <summary>
/// 甲骨文(卜辞)信息, 由 OracleData 生成
/// </summary>
public class OracleItem
{
    public string id;
    public string oldSpriteName;
    public string newSpriteName;
    public string altasName;
    public string correctWord;
    public string[] option;         // 选项, 配置中以','分隔
    public string desn;
    public string PingYin;

    public OracleItem(OracleData data)
    {
        id = data.id;
        oldSpriteName = data.oldSpriteName;
        newSpriteName = data.newSpriteName;
        altasName = data.altasName;
        correctWord = data.correctWord;
        option = string.IsNullOrEmpty(data.option) ? new string[0] : data.option.Split(',');
        desn = data.desn;
        PingYin = data.PingYin;
    }

    public override string ToString()
    {
        return id + " " + correctWord + " " + string.Join(",", option) + " " + PingYin;
    }
}
