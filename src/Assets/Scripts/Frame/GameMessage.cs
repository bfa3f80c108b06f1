using UnityEngine;

/// <summary>
/// Only ClickLogin has an explicit value; the rest count up from 0, so inserting a member shifts
/// all later numbers and aliases.
/// </summary>
public enum _eUiMsg
{
    // 点击登录按钮
    ClickLogin = 0,
    // 关闭登陆界面
    CloseAccount,
    // 点击注册按钮
    ClickReg,
    // 点击自动登录
    ClickAutoLogin,
    // 显示小地图
    ShowSmallMap,
    // 进入场景，数据要以传0为需要加卷轴，否则直接进入
    EnterSence,
    // 退出场景
    ExitSence,
    //显示  数位版
    DrawBoard,
    //显示  辅助模块
    copyModule,
    //显示  社区
    userCommunity,
    StoryBook,
    //显示  系统设置
    systemSeting,
    //显示  个人背包
    personCarbag,
    //显示  词卡包背包
    wordCardBag,
    // 显示角色卡召唤界面或者结果界面
    showRoleCardOrResult,
    // 显示主线游戏结果界面
    showMainLineResult,
    //显示登录页面
    ShowLoginPage,
    //显示欢迎页面
    ShowWelcomPage,
    //网络异常
    NetworkException,
    // 主线重来
    MainLineRestart,
    // 主线继续
    MainLineContinue,
    // 设置玩家数据
    setPlayerData,
    // 显示角色信息面板
    ShowPlayerInfoPanel,
    //付款结果
    PaymentResult,
    //请求付款
    RequestPay,
    // 显示支付面板
    ShowPaymentPanel,

    IosPaymentInitSuccess,

    ShowTryPayPanel,

    ShowPayAllPanel,

    ShowPayEachPanel,

    ShowSharePanel,

    ShowInviteFriendPanel,

    SubmitInviteCode,

    AndroidPlatformLoginState,

    PlayerRestPassword,

    CreatePKMap,

    CreateLostCity,

    InitSubject,

    SelectAnswer,

    FightEffect,

    StartCheck,

    SendSubject,

    CloseLostCity,

    ClosePKUI,

    ChangeEnemy,

    GameOver,

    //选择角色
    SelectHero,

    //关闭选择角色
    CloseSelectHero,

    //关注微信
    FollowWeChat,

    //出队引导
    DequeueGuide,

    LoadError,

    // 调用方使用的别名：取其处理者的编号
    ExitGameApp = ExitSence,
    /// <summary>
    /// An alias equals its target, so a switch cannot have case labels for both, and ToString may
    /// print either name.
    /// </summary>
    BackToMap = NetworkException,
    ShowRoleCardPanel = personCarbag,
    ShowWordCardPanel = wordCardBag,
    SelectCard = setPlayerData,
    ExchangeInviteCode = SubmitInviteCode,
    HeroNumState = CloseSelectHero,
    HideSharePanel = FollowWeChat
}
