/// <summary>
/// Numbering starts at 2000 and counts up; for example, BagMgrOnAddItem is 2003. Inserting a member
/// shifts every later value.
/// </summary>
public enum _eEtClientMgr
{
    // 商城购买成功
    ShopMgrOnPurcharseSuccess = 2000,
        // 商城购买失败
    ShopMgrOnPurcharseFailure,
        // 商城一元秒杀
    ShopMgrOnQuickPurcharse,
        // 背包添加道具
    BagMgrOnAddItem,
        // 背包移除道具
    BagMgrOnRemoveItem,
        // 背包使用道具
    BagMgrOnItemUse,
        // 联网游戏中没有子弹了
    OnlineGameMgrOnNoBullet,
        // 桌面金币更新
    DeskTopOnGoldChange,

    PaymentMgrOnComplete,

    // 应用程序按Home键或者按键，切到后台
    Switch2RunBackground,

    // 应用程序切回前台
    Switch2RunForeground,

    FixedUpdate,

    //自定义头像返回
    CustomHeadConfirm,

    //自定义头像取消
    CustomHeadReturn,

    //网络检测
    CheckNetWorkSuccess,

    //继续游戏---购买血量、技能值
    ResumeGame,

    //充值的事件回调
    RechargeMgrFirstRecharge,
}
