// 各处对同一组消息编号（_eUiMsg 的值）使用的别名。
// 投递者与处理者只在 UIMgr.postMsg / CEntity.regMsg 的整数上相会。

/// <summary>实体消息（Launch、Login、Lobby、DrawBoard、Guide）</summary>
public enum _eEntityMsg
{
    MSG_LOGIN = (int)_eUiMsg.ClickLogin,
    MSG_LOGOUT = (int)_eUiMsg.CloseAccount,
    MSG_REG = (int)_eUiMsg.ClickReg,
    MSG_AUTO_REG = (int)_eUiMsg.ClickAutoLogin,
    MSG_SHOW_SMALL_MAP = (int)_eUiMsg.ShowSmallMap,
    MSG_OPEN_MOBILE_PAINT = (int)_eUiMsg.DrawBoard,
    MSG_GOTO_LOGIN_MENU = (int)_eUiMsg.ShowLoginPage,
    MSG_BACK_WELCOM_MENU = (int)_eUiMsg.ShowWelcomPage,
    MSG_SDK_LOGIN_CALLBACK = (int)_eUiMsg.AndroidPlatformLoginState,
    MSG_SHOW_GUIDE = (int)_eUiMsg.DequeueGuide,
}

/// <summary>汉字PK（LostCity）消息</summary>
public enum _eMsgType
{
    MSG_SHOW_LOSTCITY_MAIN = (int)_eUiMsg.CreatePKMap,
    MSG_PLAY_EVERY_LEVEL = (int)_eUiMsg.CreateLostCity,
    MSG_POST_CREATE_OPTION = (int)_eUiMsg.InitSubject,
    MSG_POST_SELECT_ANSWER = (int)_eUiMsg.SelectAnswer,
    MSG_POST_HERO_EFFECT = (int)_eUiMsg.FightEffect,
    MSG_POST_ANIMATION_NEXT = (int)_eUiMsg.StartCheck,
    MSG_POST_RETURN_PKMAP = (int)_eUiMsg.CloseLostCity,
    MSG_POST_RETURN_PKLINE = (int)_eUiMsg.ClosePKUI,
    MSG_POST_CHANGE_ENEMIES = (int)_eUiMsg.ChangeEnemy,
    MSG_JUMP_RESULT = (int)_eUiMsg.GameOver,
    MSG_POST_CHANGE_HERO = (int)_eUiMsg.SelectHero,
    MSG_POST_SELECT_HERO = (int)_eUiMsg.CloseSelectHero,
    MSG_POST_CLOSE_PK = (int)_eUiMsg.LoadError,
}

/// <summary>实体消息（用在 switch 的 case 与不转换的 regMsg/postMsg 中，故为整型常量）</summary>
public static class _MSG_DEFINE_
{
    public const int MSG_OP_BEGIN_MAIN_LINE = (int)_eUiMsg.EnterSence;
    public const int MSG_OP_ENTER_STORY = (int)_eUiMsg.StoryBook;
    public const int MSG_UI_SEND_USER = (int)_eUiMsg.setPlayerData;
    public const int MSG_UI_REQUEST_PLAYER_INFO = (int)_eUiMsg.ShowPlayerInfoPanel;
    public const int MSG_OP_SHARE = (int)_eUiMsg.ShowSharePanel;
    public const int MSG_OP_INVITE_FREINDS = (int)_eUiMsg.ShowInviteFriendPanel;
    public const int MSG_OP_SUBMIT_INVITE_CODE = (int)_eUiMsg.SubmitInviteCode;
    public const int MSG_OP_REQUEST_UPDATE_INFO = (int)_eUiMsg.PlayerRestPassword;
}

/// <summary>卡包消息</summary>
public enum ClientMsgDef
{
    RequestGamecard = (int)_eUiMsg.personCarbag,
    RequestWordcard = (int)_eUiMsg.wordCardBag,
}

namespace SPCmd
{
    /// <summary>大厅、登录、加载界面发出的命令</summary>
    public enum CMD
    {
        CMD_TO_LOGIN = (int)_eUiMsg.ClickLogin,
        CMD_REGISTER = (int)_eUiMsg.ClickReg,
        CMD_TO_LOGIN_AUTO = (int)_eUiMsg.ClickAutoLogin,
        CMD_CHOOSEPLAYMODE = (int)_eUiMsg.DrawBoard,
        CMD_ShowBindDevice = (int)_eUiMsg.systemSeting,          // 无处理者
        CMD_LOBBY_LOAD_DATA = (int)_eUiMsg.personCarbag,
        CMD_LOBBY_LOAD_WORD_DATA = (int)_eUiMsg.wordCardBag,
        CMD_CHOOSEPLAYER = (int)_eUiMsg.ShowPlayerInfoPanel,
        CMD_COPY_INVITATIONCODE = (int)_eUiMsg.ShowInviteFriendPanel,
        CMD_ENTER_LOST_CITY = (int)_eUiMsg.CreatePKMap,
        CMD_PKASSET = (int)_eUiMsg.CreateLostCity,
        CMD_LOBBY_GUIDE = (int)_eUiMsg.DequeueGuide,
    }
}

/// <summary>地图、章节、PK 界面发出的消息</summary>
public enum LocalMessage
{
    EnterChooseDoorView = (int)_eUiMsg.EnterSence,
    EnterHanZiPKGameView = (int)_eUiMsg.CreateLostCity,
    NotifyUserToBuyChapter = (int)_eUiMsg.ShowPaymentPanel,
    SELECT_HERO = (int)_eUiMsg.RequestPay,
    CHANGEMODULE_RESIDUE = (int)_eUiMsg.SelectAnswer,
    UIHERO_ITEM = (int)_eUiMsg.SelectHero,
    GOENHERO = (int)_eUiMsg.CloseSelectHero,
}

/// <summary>PK 对战界面（UILostCity）发出的消息</summary>
public enum UIMessage
{
    MSG_CAPTURE_NEW_ANSWER = (int)_eUiMsg.InitSubject,
    MSG_UPDATE_DATA = (int)_eUiMsg.ChangeEnemy,
    MSG_END_FIGHT_LOST_CITY = (int)_eUiMsg.GameOver,
    MSG_CLOSE_TEACH = (int)_eUiMsg.CloseLostCity,
    MSG_GUIDE_SHOW = (int)_eUiMsg.DequeueGuide,
}

/// <summary>主线结尾（Credit）发出的消息，不经转换直接投递</summary>
public static class UIMsg
{
    public const int LoadLevel_MainSituation = (int)_eUiMsg.showRoleCardOrResult;
}

public enum MsgIds
{
    ChessBackToLogin = (int)_eUiMsg.ShowWelcomPage,
}
