/// <summary>
/// 大厅打开卡包时发送的卡包类型(GameCardType 的值)
/// </summary>
public enum LOAD_ROUND_INFO_TYPE
{
    ENUM_LRIT_ROLECARD = (int)GameCardType.RoleAll,          // 人物卡包
    ENUM_LRIT_WORD_SCENE = (int)GameCardType.WordAll,        // 字卡包
}
