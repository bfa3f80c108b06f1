/// <summary>
/// 卡包页签: UICardPerson 发 1..5, UICardWord 发 11..16.
/// RoleAll/WordAll 为全部, 其余页签与 RoleCardData.roleType / WordCardData.type 的值相同
/// </summary>
public enum GameCardType
{
    RoleAll = 1,
    WordAll = 11,
    Oracle = 16,        // 甲骨文
}
