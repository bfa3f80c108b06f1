/// <summary>
/// 收卡动画的类型，值即收卡动画的状态索引
/// </summary>
public enum CollectionAnimType
{
    SunYuKong = 0,  //孙悟空
    PangHouzi = 1,  //胖猴子
    PangHouZi2 = 2, //胖猴子2
}
