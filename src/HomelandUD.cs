/*
 * Shared type definitions for the homeland, battle, mall, skill and UI code: enums that name UI
 * states, action codes, message IDs and lookup categories, a few small value structs, interfaces
 * for clearable objects and data-file readers, and the contract a homeland building implements.
 * Only the interfaces and enums carry behaviour here, so callers pass these values around while
 * the logic lives elsewhere. Some enums give every value explicitly and others count up implicitly
 * from zero or from the previous member. Several end with a count marker one past the last real
 * member.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Screen and popup states of the homeland. The values are implicit, from None = 0 up to
/// ShowAlchemyDlg = 39. A fresh field of this type reads as None. Inserting a member anywhere but
/// the end renumbers every member after it, which matters to any code that keeps these states as
/// integers.
/// </summary>
public enum HomeLandUiState
{
    None,
    OwnerHomeland,
    AttackerView,
    SlotSelected,
    BuildingTypeMenu,
    BuildSelectMenu,
    ConfirmCancelBuild,
    ConfirmSell,
    ConfirmUpgrade,
    ShowBuildingInfoWnd,
    ShowRuinRepairWnd,
    ConfirmCancelUpgrade,
    ConfirmSpendMoney,
    ConfirmNerdWndSpendMoney,
    ConfirmBuyNerd,
    ConfirmNerdWndBuildSpdUp,
    ShowHeroBar,
    ShowHeroGift,
    
    ShowSmithy,
    
    ShowHouse,
    ShowBarrack,
    ShowAccountScore,
    ShowChallenge,
    ShowEvolutionMenu,
    ShowConfigMenu,
    ShowAtkTech,
    ShowDefTech,
    ShowTrapTech,
    ShowBlackMarket,
    ShowCasinoBd,
    ShowAchievement,
    ShowBuildingTechTree,
    ShowGiftDlg,
    ShowMailDlg,
    ShowQuestDlg,
    ShowAchieveIconUI,
    TryShowMallDlg,
    ShowEnemyList,

    ShowWorkInfo,
    ShowAlchemyDlg,
}

/// <summary>
/// Action codes for the homeland, also implicitly numbered from Wait = 0. Some names repeat those
/// in HomeLandUiState but the values differ. For example HomelandActCode.ShowBuildingInfoWnd is 37,
/// while HomeLandUiState.ShowBuildingInfoWnd is 9. Converting between the two enums through an int
/// therefore lands on an unrelated member.
/// </summary>
public enum HomelandActCode
{
    /// <summary>
    /// Wait has the value 0, so default(HomelandActCode) and any unassigned field of this type both
    /// read as Wait.
    /// </summary>
    Wait,
    StartBattle,
    ShowOwnerHomelandUI,
    ShowAttackerUI,
    RobAll,
    ShowPrepareBattleUI,
    ShowCastleInfo,
    CloseCastleInfo,
    ClearActionList,

    BuildComplete,
    ReapResource,
    UpgradeComplete,

    ShowCameraAnimation,
    UpdateResourceNums,

    FlipBuildMenuCard,
    ShowWorkInfoUI,
    ReqNowSelectedSlotBuild,
    ReqNowSelectedSlotDestroy,
    ReqNowSelectedSlotUpgrade,  
    ReqNowBuildProduceUnit,
    ReqSpeedUp,
    ReqNowSelectedSlotReap,
    ReqOpenGround,
    ReqGetArmyInfo,

    ReqAtkTeckBuild,
    ReqDefTeckBuild,
    ReqCancelProduceUnit,
    ReqCastleDefUp,
    ReqCancelBuildingOp,
    ReqBuyNewNerd,
    BuyNerdComplete,
    testFunction,
    ShowErrorMsg,
    ShowInfoMsg,
    ShowComingSoonMsg,
    ShowDestroyConfirmWnd,
    ShowUpgradeConfirmWnd,
    ShowBuildingInfoWnd,
    ShowRuinRepairWnd,
    ShowCastleDefUpConfirmWnd,
    ShowSpendMoneyConfirmWnd,
    ConfirmRevenWithoutShieldTime,
    CloseRevenWithoutShieldTime,
    ShowNerdWndSpendMoneyConfirm,
    ShowBuyNerdConfirmWnd,
    ShowNerdSpdupConfirmWnd,
    ShowEvoConfirmWnd,
    ShowCancelBuildWnd,
    ShowCancelUpgradeWnd,
    ShowEnemyList,

    NowSelectedSlotBuild,
    NowSelectedSlotDestroy,  
    NowSelectedSlotUpgrade,
    CastleDefUpgrade,
    CastleDefUpComplete,

    //barrack
    AddBarrackSoilderProduce,
    /// <summary>
    /// The members from here to the end keep counting up from the previous one. Appending new codes
    /// after SetToSubBuildPage leaves every existing value unchanged, while inserting here shifts
    /// them all.
    /// </summary>
    RemoveLastSoilderProduce,
    ResetBarrackWorkProgress,
    SpendNowSlotDiaCost,
    SelectSlot,
    SelectFuncSlot,

    GetInTavern,
    GoToMysteryUI,
    ShowSysSetting,
    Revenge,
    BlackScreen,
    ShowAccountScore,
    CloseAccountScore,
    MatchPlayer,

    ShowBarrackUI,
    ShowUnitSoldierInfoUI,
    CloseUnitSoldierInfoUI,

    ShowDefUnitInfoUI,
    CloseDefUnitInfoUI,
    CloseBarrackUI,

    UpdateBarrackUI,
    ShowHouseUI,
    CloseHouseUI,
    UpdateHomeland,

    UpdateNowBuildingMenu,
    UpdateAttackerUI,
    SpeedUpUnitStock,

    SoilderProduceComplete,
    DoUpgradeAtkTech,
    ShowAtkTechUI,
    ShowDefTechUI,
    ShowTrapTechUI,

    UpdateAtkTechDisplay,
    UpdateAtkTechUI,
    UpgradeAtkTechComplete,

    UpdateDefTechDisplay,
    UpdateDefTechUI,
    UpgradeDefTechComplete,

    CancelProduceUnit,
    ReturnMyHomeland,

    OpenGiftDlg,
    OpenQuestDlg,
    OpenMailDlg,
    OpenSystemDlg,

    ClosePopUp_HeroExchange,

    ShowTavernUI,
    SwitchToPage,
    SwitchToHeroDetail,
    CloseHeroInfo,

    ShowSmithyUI,
    ShowForge,
    ShowStore,
    ShowImprove,
    CloseSmithyUI,

    ShowBuildingTypeUI,
    ShowBuildingListUI,

    HideRMBSpendWndForTavern,

    ClosePopuUp_SaveSkills,
    ReqEvoluteHero,

    SpdUpCastleRest,
    TryShowDiamondDlg,

    OpenHeroEquipBar,
    CloseHeroEquipBar,
    OpenEquipList,
    OpenPopuUp_Sorting,
    ClosePopuUp_Sorting,
    ReSortingEquipList,
    ClosePopuUp_EquipList,
    OperatePop_EquipWarningWnd,
    RemoveAndAddEquipByFocus,
    AddEquip2Hero,
    RemoveEquipFromHero,

    ShowBlackMarketUI,
    ShowCasinoUI,
    ShowAchievementUI,

    Change2DefenceScene,

    CardStaminaSpeedUp,
    SpeedUpStaminaRecoverReq,
    HeroDetailInfoOpen,

    OpenEvolveInfo,
    CloseEvolveInfo,
    EvolveOpenSmithy,
    EvolveReq,
    EvolveSpeedUp,
    SpeedUpEvolveReq,

    ExchangeInfo,
    ExchangeOpen,
    ExchangeReq,

    SkillChooseDialogueOpen,
    SkillChoose,
    SkillDialogueClose,
    SkillWashFirst,
    SkillLock,
    SkillReq,
    SkillReqFirst,
    SkillVerifyReq,

    GiftDialogueOpen,
    GiftDialogueClose,
    GiftInfoDialogueClose,
    GiftReq,
    GiftStableChoose,
    GiftChangeableChoose,
    GiftShowRunesInfo,

    EnhanceDialogueOpen,
    EnhanceDialogueClose,
    EnhanceReq,

    CloseInfoBox,

    CloseForgePage,
    CloseStorePage,
    CloseImprovePage,

    MakeEquipReq,
    CloseMakeEquipConfirm,

    SetForgeInfo,
    UpdateMakeEquipAck,
    UpdateEquipMatInfoAck,

    ShowChallengeUI,
    CancelPVPCampain,

    ShowSingleEquipInfo,
    ShowDismantleDlg,
    OpenSortList,
    SmithySortEquipment,
    DoDismantle,
    CancleDismantle,
    GotoWorldMap,

    OpenNewGround,
    FakeShowGround,
    FakeLockGround,
    ShowBMConfirmSpendWnd,
    RefreshBlackItemListReq,
    ShowRefreshSpendWnd,
    HideRefreshSpendWnd,
    OperateTradeTask,
    ShowChoosenItemInfo,
    HideBMConfirmSpendWnd,
    ShowAlchemyFactoryUI,
    ReqNowProduceProp,
    ReqCancelProduceProp,
    AddAlchemyPropProduce,
    AlchemyPropComplete,

    MailDlgDefTabButtonPress,
    MailDlgAtkTabButtonPress,
    MailDlgSysTabButtonPress,
    MailDlgPlaTabButtonPress,

    OpenDefMailMenu,
    OpenAtkMailMenu,
    OpenReplayMenu,
    OpenShareMenu,

    RevengeBotton,
    DeleteMail,

    MailTagetedUser,
    MailSendMsg2User,

    MailViewUser_Defence,
    MailViewUser_Attack,

    BtnTakeGift,
    BtnTakAllGift,

    GetAchieveReward,
    RefreshAchieveList,
    ShowAchieveIconUI,
    ChangeAchieveIcon,

    ShowRankingDlg,
    CloseRankingDlg,
    ReqRankGroupList,
    RefreshRankGroupItemList,
    ChangeRankingUIEachOther,
    CheckRankingPlayer,

    SetCacinoPlaying,
    GetOtherPlayerReward,

    ShowDiamondConfirmWnd,
    CloseDiamondConfirmWnd,

    HouseBuildingSwitchToBarrackUI,
    BarrackUISwitchToHouseBuilding,

    ReqSendNewDataOperate,

    ShowArmyTemplateErrorWnd,
    CloseArmytemplateWnd,

    ShowOtherPlayerCasino,
    CloseOtherPlayerCasion,

    TryShowMallDlg,
    ChangeToMallTab,
    PayCurencyInMall,
    ShowMallInfo,
    ShowPayForMallWnd,
    ShowBuySuccessWnd,
    ShowBuyFailWnd,
    CloseMallWnd,
    ReqBuySomething,
    ReqSpendRealMoney_API,

    TryTavernBuildingFastEnter,

    SaveUserNickName,
    SetToUpgradePage,
    SetToBuildingPage,
    SetToMainBuildPage,
    /// <summary>
    /// Last member of the enum. New action codes added after it keep all earlier numeric values
    /// stable.
    /// </summary>
    SetToSubBuildPage
}

/// <summary>
///     Homeland Msg Enum
/// </summary>
public enum HomelandMsgEnum
{
    /// <summary>
    /// Message IDs with explicit, non-sequential values spread from 245 up to 9019. No member
    /// equals 0, so default(HomelandMsgEnum) is a value without a name, and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    NotEnoughRes = 2001,
    BuildingConstructing = 2002,
    BuildingNotHave = 2003,

    NotIdleWorker = 3014,
    /// <summary>
    /// NoMoreAutoTakeGifts shares 3027 with Title_AllGiftOverflow, and NoMoreUnTokenGifts shares
    /// 3028 with Content_AllGiftOverflow. C# allows this, but a switch cannot hold case labels for
    /// both names of one value. Enum.ToString on that value may also return either name.
    /// </summary>
    NoMoreAutoTakeGifts = 3027,
    NoMoreUnTokenGifts = 3028,

    NotEnoughMats = 2017,

    ConfirmSpdUpTitle = 3012,
    ConfirmSpdUpSoldierRestoreTitle = 3043,
    ConfirmSpdUpSoldierRestoreContent = 3044,
    ConfirmSpdUpContent = 3013,

    StopBuildingTitle = 2006,
    StopBuildingContent = 2007,

    DestroyBuildingTitle = 2008,
    DestroyBuildingContent = 2009,

    StopUpgradeTitle = 2010,
    StopUpgradeContent = 2011,

    BarrackPopLimitReach = 2012,
    PopLimitReach = 2013,

    MaxBuildCountReach = 2014,

    TechUpgrading = 2015,

    UnitComplete = 2018,

    //Nickname in used
    ExistingNickname = 245,
    /// <summary>
    /// These codes sit below the 2000 and 3000 ranges used by most members, so the enum's values
    /// cannot be treated as one contiguous block.
    /// </summary>
    PassNormalModelFirst = 531,
    GetMaxChanllengeNum = 532,
    CarbonNotOpen = 534,

    NotGetCastleLv = 540,
    BuyNerdErrorInfo = 3024,

    NotEnoughLevelForEquipment = 3026,
    EquipUsedByOtherHero = 3025,

    TavernSMHeroIsEvolute = 2019,
    TavernSMHeroIsSummon = 2020,

    NowBarrackBuildingIsUpgrade = 2021,
    NeedCastleReachPreLevel = 2022,
    NeedTrainBuildingReachPreLevel = 2023,
    NeedResearchBuildingReachPreLevel = 2024,
    NeedTavernBuildingGetPreLevel = 2025,

    NeedCastleLevelToUnlock = 2026,

    ConfirmRefreshCasinoPlay_Tittle = 3033,
    ConfirmRefreshCasinoPlay_Content = 3034,
    GetTodayCasinoMaxRefreshNum = 2028,

    Res1FullReapError = 2029,
    Res2FullReapError = 2030,

    BarrackErrorMsg = 2032,

    ConfirmHeroSummonTittle = 3016,
    ConfirmHeroSummonContent = 3017,
    ConfirmHeroEvoluteTittle = 3018,
    ConfrimHeroEvoluteContent = 3019,

    Tittle_HeroRest = 3041,
    Content_HeroRest = 3042,

    HeroIsRestState = 539,


    Tittle_InShieldTime = 3030,
    Content_ConfirmToAttack = 3031,
    Content_ConfirmToRevenge = 3032,

    Content_HasSparePop = 544,
    Title_HasSparePop = 545,
    Content_NoneUnitForFight = 547,
    Tittle_NoneUnitForFight = 546,

    GoodInCoolTime = 549,
    GoodInSellLimit = 550,

    CastleCanNotFight = 551,

    Content_GoToSpendMoney = 3037,
    Tittle_GoToSpendMoney = 3038,
    Content_BuySuccess = 3040,
    Tittle_BuySuccess = 3039,

    Content_WantToBuy = 3036,
    Tittle_WantToBuy = 3035,

    ShowErrorCode = 238,

    Title_RefreshBlackMarket = 3022,
    Content_RefreshBlackMarket = 3023,
    Title_ForceTakeGift = 3007,
    Content_ForceTakeGift = 3008,
    /// <summary>
    /// Same numeric values as NoMoreAutoTakeGifts and NoMoreUnTokenGifts above. Comparing against
    /// either name of a pair gives the same result.
    /// </summary>
    Title_AllGiftOverflow = 3027,
    Content_AllGiftOverflow = 3028,
    AllGiftHaveBeenToken = 3010,

    BuyWorkerConfirmTitle = 3001,
    BuyWorkerConfirmContent = 3002,

    EnhanceTitle = 3051,
    EnhanceContent = 3052,

    GiftLvUp = 3055,
    GiftLvUpCost = 3056,
    
    Title_BuyTicket = 3057,
    Content_BuyTicket = 3058,

    Title_BuyMonthCard = 3059,
    Content_BuyMonthCard = 3060,

    NotEnough_Ticket = 3061,

    Title_BuyGoods_Failed = 3062,
    Content_BuyGoods_Failed = 3063,

    Title_Share_Equip = 3067,
    Content_Share_Equip = 3068,

    Equip_Is_Equipping = 2044,

    Title_Share_Hero = 3069,
    Content_Share_Hero = 3070,

    Title_Share_Replay = 3071,
    Content_Share_Replay = 3072,

    ChatMsgTooLong = 9006,

    Delete_Mail_Title = 2045,
    Delete_Mail_Content = 2046,

    HeroStageNotReach = 2051,
    ExchangeHeroTitle = 2052,
    ExchangeHeroContent = 2053,
    MoreStoneTipTitle = 2054,
    MoreStoneTipContent = 2055,

    NoWineryHint = 2060,
    HasReachedMaxStar = 2061,

    //请求升星确认文字
    UpgradeHeroStarTitle = 2056,
    UpgradeHeroStarContent = 2057,
    NeedSmithyLv2 = 2071,

    SmithyLvNotReach = 2073,

    VipLevelNotReach = 9015,
    VipPresentHasBought = 9016,

    GiftKeyError = 9017,
    GiftKeySuccess = 9018,

    //Error Code
    SameGiftCantGetTwice = 9019,
    IntvSkillReqHeroAdvance = 2072
}


/// <summary>
/// Owner is member 0, so an uninitialized HomelandViewerType field reads as Owner rather than as
/// any other viewer kind.
/// </summary>
public enum HomelandViewerType
{
    Owner,
    Friend,
    Attacker,
    Viewer,
}

/// <summary>
/// A single-method contract for objects whose context can be reset through ClearContext. The
/// interface itself places no rule on when it is called.
/// </summary>
public interface IClearable
{
    void ClearContext();
}

//================================
//	DatReader
public interface IDatReader
{
    /// <summary>
    /// Reader contract with three members: one reports a file name, one loads a data file by name,
    /// and one resets. The interface does not tie the name returned by getLoadFileName to the
    /// argument given to LoadDataFile.
    /// </summary>
    string getLoadFileName();
    void LoadDataFile(string datFileName);
    void Reset();
}

/// <summary>
/// The contract a homeland building implements, covering construction, upgrade, per-frame update,
/// selection, work timing and model changes. Only the signatures are given, so ordering rules such
/// as setup before update come from the implementing classes.
/// </summary>
public interface IGameBuilding
{
    int BuildingType { get; }
    BuildingDetailType_Enum BuildingTypeCode { get; }
    bool BuildMe();
    void UpgradeMeNoCheck();
    void UpdateMe(float timePassed);
    void GetIn();
    BuildingStateType_Enum NowStatus { get; }
    Bounds Bound { get; }
    void BuildComplete(bool online);
    void RenderBoundBox();
    uint ID { get; set; }
    /// <summary>
    /// SetupWorkProgress takes the remaining time as int, while SetupWorkTime takes it as uint and
    /// the needed time as int. A negative remaining time can only be passed to the first without an
    /// explicit conversion.
    /// </summary>
    void SetupWorkProgress(int remainTime, int totalTime);
    void SetupWorkTime(uint remainTime, int needTime);
    /// <summary>
    /// SlotIndex and Slot are separate settable properties. Nothing in the interface keeps them
    /// consistent, so setting one does not update the other.
    /// </summary>
    int SlotIndex { get; set; }
    GameBuildingSlot Slot { get; set; }
    Transform AttachedTransform { get; }
    int Level { get; }
    void SyncMe(BuildingInfo bInfo);
    void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo);
    void SetupMeByBrief(BuildingInfo bInfo);
    void ChangeModel(BuildingDetailType_Enum typeCode);
    void UpdateDiaCostValue();
    void UpdateDiaCost();
    int DiaCost { get; }
    bool ClickMe();
    void SelectMe();
    void UnselectMe();
    int WorkRemainTime { get; }
    float WorkRate { get; }
    void ShowFunction(bool bFromUI);
}

/// <summary>
/// ILS_OK is 0, so a fresh InstanceLockState reads as unlocked. The other two members are 1 and 2.
/// </summary>
public enum InstanceLockState
{
    ILS_OK,

    ILS_PREINSTANCE_NOT_PASSED,

    ILS_HIGHER_CASTLELV_NEEDED
}

public enum InterpolationMethod
{
    Const,
    Rate,
    Linear,
    Hermite
}

/** 道具类型
*/
public enum ItemType_Enum
{
    ItemType_None,
    ItemType_Equipment,
    ItemType_AtkItem,
    ItemType_EquipScroll
}

/// <summary>
/// Each member's value equals the digit in its name, 0 through 6. Casting an int outside that
/// range, such as 7, gives a value with no name instead of an error.
/// </summary>
public enum LW_ENUM
{
    LW_0 = 0,
    LW_1 = 1,
    LW_2 = 2,
    LW_3 = 3,
    LW_4 = 4,
    LW_5 = 5,
    LW_6 = 6
}

/**
    地块属性
 */
public enum LandIDType_Enum
{
    LandIDType_MainLand = 0,
    LandIDType_SubLand_1 = 1,
    LandIDType_SubLand_2 = 2,
    LandIDType_SubLand_3 = 3
}

public enum LoadingUITypeEnum
{
    Normal,         //正常普通类型
    Black,          //黑土地掠夺进度界面（传入数据参数有区别）
    Defence,        //防守战斗场景进度界面（）

}

/// <summary>
/// Login_Failed is explicitly 14, and each following member counts on from it.
/// Register_Failed_Unknown is 15, Register_Failed_Invalid_Password_Length is 22, Bind_Successed is
/// 24 and Bind_Failed_Unknown is 25.
/// </summary>
public enum LoginMsgEnum
{
    /// <summary>
    /// Unknown is -1, not 0, so default(LoginMsgEnum) is a value without a name rather than
    /// Unknown.
    /// </summary>
    Unknown = -1,
    Connection_Timeout = 11,
    Login_Failed = 14,
    Register_Failed_Unknown,
    Register_Failed_Invalid_Account_Length,
    Register_Failed_Invalid_Account,
    Register_Failed_Account_Exists,
    Register_Failed_Invalid_Email_Format,
    Register_Failed_Invalid_Email,
    Register_Failed_Email_Exists,
    Register_Failed_Invalid_Password_Length,
    Register_Failed_Password_Same_With_Account,
    Bind_Successed,
    Bind_Failed_Unknown
}

/**
    MobileAppTracker 中的事件定义
*/
public enum MAT_EventEnum
{
    registration,
    login,
    purchase
}

public enum MailStorageType_Enum
{
    /// <summary>
    /// The values behave like two bits: NoAtkHasDef is 1, HasAtkNoDef is 2, and Mial_HasAtkHasDef
    /// is 3, which equals 1 | 2. The enum has no [Flags] attribute, so combining members with |
    /// relies only on these numbers.
    /// </summary>
    Mail_NoAtkNoDef = 0,
    Mail_NoAtkHasDef = 1,
    Mail_HasAtkNoDef = 2,
    Mial_HasAtkHasDef = 3,
}

/// <summary>
/// Four independent flags. A default-constructed MallDetermineInfo has all four false.
/// </summary>
public struct MallDetermineInfo
{
    public bool isSellLimit;
    public bool isInGoodCD;
    public bool isLimiteDeal;
    public bool isDimited;
}

/// <summary>
/// 对应后台策划配置表mall_channel或者lucky_spin_channel的channel_id字段
/// </summary>
public enum MallPage_Enum
{
    Page_LimitOffer,
    Page_Shield,
    Page_Item,
    Page_Hero,
    Page_Recharge,
    Page_Unkown1,
    Page_Unkown2,
    Page_Unkown3,
    Page_Unkown4,
    Page_Unkown5,

    /// <summary>
    /// Num is implicitly 10, one past Page_Unkown5 = 9, and counts the pages listed before it. It
    /// can size an array indexed by MallPage_Enum.
    /// </summary>
    Num
}

public struct MallUpdateInfo
{
    public int id;
    public int purchaseTime;
    public int pageId;
}




public enum Move_Type_Enum
{
    MoveType_None,
    MoveType_Land,
    MoveType_Fly,
    MoveType_Static
}

public enum MsgDlgType_Enum
{

    MsgDlgType_None = 0,
    MsgDlgType_ScreenMessage_1 = 1,
    MsgDlgType_ScreenMessage_2 = 2,
    MsgDlgType_ScreenMessage_3 = 3,
    MsgDlgType_ScreenMessage_4 = 4,
    MsgDlgType_ScreenMessage_5 = 5,
    MsgDlgType_ScreenMessage_6 = 6,
    MsgDlgType_ScreenMessage_7 = 7,
    MsgDlgType_ScreenMessage_8 = 8,
    MsgDlgType_ScreenMessage_9 = 9,
    MsgDlgType_ScreenMessage_10 = 10,
    MsgDlgType_ScreenMessage_11 = 11,
    MsgDlgType_ScreenMessage_12 = 12,
    MsgTrainingComplete = 13,
    MsgDlgType_SelectNoArmy = 14,

    MsgDlgType_DefenceSaved = 15,
    MsgDlgType_BuildingError1 = 16,
    MsgDlgType_BuildingError2 = 17,
    MsgDlgType_BeingAtkMsg = 18,

    //if hero reach max number
    MsgDlgType_HeroNumIsFull = 19,

    MsgDlgType_AttackTemplateSaved = 20,
    MsgDlgType_AttackTemplatePopFull = 21,
    MsgDlgType_EnterAttackRobUI = 22,
    MsgDlgType_AttackHeroNumFull = 23,
    MsgDlgType_AttackHeroIsDead = 24,

    MsgDlgType_NoRobRes = 25,

    MsgDlgType_HeroIsInEvolution = 26,
    MsgDlgType_HeroIsInSummon = 27,
    MsgDlgType_HeroIsInRestore = 28,

    MsgDlgType_HeroIsInDefence = 29,

    MsgDlgType_ComingSoon = 30,

    MsgDlgType_NeedCastleLevelToUnlock = 31,

    MsgDlgType_BattleTemplateError = 32,

    MsgDlgType_NotEnoughRes = 33,

    MsgDlgType_UserAlreadyVendetta = 34,
    MsgDlgType_UserIsOnline = 35,
    MsgDlgType_MailNotExist = 36,
    MsgDlgType_UserNotExist = 37,
    MsgDlgType_ErrorUserOrPass = 38,
    MsgDlgType_ErrorVersion = 39,

    MsgDlgType_UserHasExist = 40,
    MsgDlgType_UserNameInVaild = 41,
    MsgDlgType_PasswordInVaild = 42,
    MsgDlgType_2PassswordNotMatch = 43,
    MsgDlgType_Digit_FirstLetter = 44,

    MsgDlgType_NetUnusual = 45,
    MsgDlgType_NetUnusualInBattle = 46,
    MsgDlgType_RepeatLogin = 47,
    MsgDlgType_NetIsBreak = 48,

    MsgDlgType_TryReConnect = 49,
    MsgDlgType_CanntConnectSrv = 50,
    MsgDlgType_NetConnecting = 51,

    MsgDlgType_ReAutoLogin = 52,

    MsgDlgType_CommonErrorDlg = 53,
    MsgDlgType_CommonErrorMsg = 54,

    //barrack
    MsgDlgType_BarrackIsUpgrading = 55,

    MsgDlgType_NoneUnitCanFight = 56,
    /// <summary>
    /// The explicit numbering stops at NoneUnitCanFight = 56. HeroIsRest is 57,
    /// IsNoHeroInputAttackTemplate 58 and EvolvingCantUse 59.
    /// </summary>
    MsgDlgType_HeroIsRest,
    MsgDlgType_IsNoHeroInputAttackTemplate,
    MsgDlgType_EvolvingCantUse,
    /// <summary>
    /// Count marker, implicitly 60; keep it last so it stays one past the highest real type.
    /// </summary>
    MsgDlgType_Num
}

//LogLevelEnum
public enum MyLogLevelEnum
{
    /// <summary>
    /// Implicit values run from MyLogLevel_None = 0 to MyLogLevel_ALL = 7, with MyLogLevel_Num = 8
    /// as the count marker after them.
    /// </summary>
    MyLogLevel_None,
    MyLogLevel_System,
    MyLogLevel_NetMsg,
    MyLogLevel_Error,
    MyLogLevel_Warning,
    MyLogLevel_User,
    MyLogLevel_Debug,
    MyLogLevel_ALL,
    MyLogLevel_Num
}


//NerdStatus
public enum NerdStatus
{
    Idle,
    MoveToWork,
    Working,
    BackToBed
}

/** 属性分类
*/
public enum PRI_Info_Enum
{
    PRI_Info_None,
    PRI_Info_MainTank, //主坦
    PRI_Info_Assault,
    PRI_Info_Ranged,
    PRI_Info_Siege,
    PRI_Info_GroundTower,
    PRI_Info_AirTower,
    PRI_Info_Wall,
    PRI_Info_MagicWall,
    PRI_Info_Num
}

public enum PkgRegionType
{
    /// <summary>
    /// NONE is -1, so a default-initialized PkgRegionType field reads as NA, which is 0, not as
    /// NONE.
    /// </summary>
    NONE = -1,
    NA = 0,
    SA = 1,
    CN = 2,
    TW = 3
}

public enum Present_Type_Enum
{
    SYSTEM = 0,
    QUEST = 1,
    RANK = 2
}

public enum Property_Type_Enum
{
    Atk = 0,
    Def = 1,
    Hp = 2,
    Spd = 3
}

public struct PsvtSkillItem
{
    /// <summary>
    /// id and libId are UInt16, so they hold 0 to 65535, and lv is a byte, so it holds 0 to 255.
    /// Converting a larger int into lv with an explicit cast wraps in the default unchecked
    /// context, so 256 becomes 0.
    /// </summary>
    public UInt16 id;
    public byte lv;
    public UInt16 libId;
    public int efx;
    public int efxSum;
    public int efxRatio;
    public SkillInfoC info;
    public SkillLibInfoC libInfo;
}

public enum QScriptState
{
    Init,
    Processing

}
public enum QScriptTaskState
{
    Init,
    Active,
    JobDone,
    WaitClose
}

public enum QScriptType
{
    Instant,
    WaitEvent
}

/** 范围类型
*/
public enum RangeType_Enum
{
    /// <summary>
    /// Written in hex, but the values are simply 0 and 1. LockRange is also the default value.
    /// </summary>
    RangeType_LockRange = 0x00,
    RangeType_AttackRange = 0x01
}

public enum RankingReqType_Enum
{
    req_none = 0,
    req_Count = 1,
    req_Score = 2
}

public enum Ranking_Type_Enum
{
    None = 0,
    Bronze = 1001,
    Sliver = 1002,
    Gold = 1003,
    Platinum = 1004,
    Diamond = 1005,
    Master = 1006,
    /// <summary>
    /// Count is set to 6 by hand, which is the number of tiers from Bronze = 1001 to Master = 1006.
    /// It is not derived from their values, so it cannot serve as an upper bound for the tier
    /// values themselves.
    /// </summary>
    Count = 6,
}

/** 资源结构类型
*/
public struct ResRequire
{
    /// <summary>
    /// Three plain int amounts. A default ResRequire has all three at zero.
    /// </summary>
    public int gold;
    public int stone;
    public int crystal;
}

public enum ResourceType_Enum
{
    /// <summary>
    /// Diamond is 0, so an uninitialized ResourceType_Enum field reads as ResourceType_Diamond.
    /// </summary>
    ResourceType_Diamond = 0,
    ResourceType_Res1 = 1,
    ResourceType_Res2 = 2,
    ResourceType_Wine = 3,
    /// <summary>
    /// Count marker equal to the four resource types before it, 0 through 3. It can size an array
    /// indexed by this enum.
    /// </summary>
    ResourceType_Num = 4
}

//restState
public enum RestTypeEnum
{
    Rest_None = 0,
    Rest_FullState = 1,
    Rest_Recovering = 2,
    Rest_CanotFight = 3
}

public enum SOT_SKILLOPTYPE
{
    NONE,
    INSTANT,
    INDIRECT
}

//用于向场景注册UI事件
public enum SceneViewerType
{
    Owner,
    Attacker,
    Viewer
}

/** 范围查找方式类型
*/
public enum SearchAPI_Enum
{
    SearchAPI_All = 0,
    SearchAPI_HasInjured = 1
}

public enum SearchMethodType_Enum
{
    SearchMethodType_AStar,
    SearchMethodType_Line,
    SearchMethodType_Num
}

/** 取值来自[Section = SortForAPI]
*/
public enum SearchSortAPI_Enum
{
    SearchSortAPI_None = 0,
    SearchSortAPI_BySpawnID = 1,
    SearchSortAPI_ByDistance = 2,
    SearchSortAPI_ByPRI = 3,
    SearchSortAPI_ByHP = 4
}

public enum SessionError_Enum
{
    /// <summary>
    /// All values are negative and listed out of numeric order, covering -1 through -11. None
    /// equals 0, so a default field of this type has no name.
    /// </summary>
    ERROR_DEFAULT = -1,
    ERROR_PARSEMESSAGE = -7,
    ERROR_PINGTIMEOUT = -3,
    ERROR_PROTOCOLVERSION = -5,
    ERROR_RECVFAILED = -9,
    ERROR_REMOTECLOSED = -2,
    ERROR_SENDBUFFER = -4,
    ERROR_SENDFAILED = -10,
    ERROR_SENDFAILED2 = -11,
    ERROR_SENDMESSAGE = -8,
    ERROR_UNPACK = -6
}

/** 碰撞组类型
*/
public enum SideTypeEnum
{
    SideType_Neutral = 0,
    SideType_Attack = 1,
    SideType_Defence = 2,
    /// <summary>
    /// Count marker: the three sides are 0 to 2, and this value 3 is the number of them.
    /// </summary>
    SideType_Count = 3
}

/// <summary>
/// Data passed along with a skill use. giftList is a List, a reference type, so copying a
/// SkillContext shares the same list instance, and a change through one copy shows in the other. In
/// a default SkillContext the list is null.
/// </summary>
public struct SkillContext
{
    public CanPlacedUnit caster;
    public CanPlacedUnit target;
    public SkillInfoC skillInfo;
    public UnityEngine.Vector3 position;
    public byte IntvSkillLv;
    public DamageContext damageItem;
    public PsvtSkillItem psvSkillItem;
    public System.Collections.Generic.List<GiftAttribute> giftList;
}

/** 技能类型
*/
public enum Skill_Cast_Type_Enum
{
    None = 0,
    STAT = 1,
    Spell = 2,
    Guide = 3
}

/** 技能可作用的目标类型
*/
public enum Skill_Target_Type_Enum
{
    None = 0,
    Grid = 1,
    Unit = 2,
    FullScreen = 3,
    ChangeLoc = 4,
    Summon = 5
}

/** 技能类型	(随便定义的)
*/
public enum Skill_Type_Enum
{
    Initiative = 0,
    Passive = 1,
    Gift = 2,
    Duet = 3,
    Aura = 4
}

/** 当前客户端提供以下数据文件读取
*   Note: 为通过读Message获取枚举值，这里的枚举值的大小，决定了文件Message中的stringID中前n位的含义。
*/
public enum StringReader_Type_Enum
{
    //stringid = 0  (useless)
    UserInterface,
    //stringid = 1  To be consistent with server
    Description,
    //stringid = 2  To be consistent with server
    LoadingTips,
    //stringid = 3  (useless)
    Hints,

    //stringid = 4
    Skill_Text,
    //stringid = 5
    Buff_Text,
    //stringid = 6
    Item_Text,
    //stringid = 7
    Gift_Text,

    //stringid = 8
    Unit_Text,
    //stringid = 9
    Building_Text,
    //stringid = 10
    Quest_Text,
    //stringid = 11
    Other_Text,

    //stringid = 12
    Login_Text,
    //stringid = 13
    Mall_Text,
    /// <summary>
    /// Implicit count marker equal to 14, matching the stringid values 0 to 13 in the comments
    /// above. Reordering members would change which leading stringID digits map to which reader.
    /// </summary>
    NumOfTypes
}

public enum TakeRwdErrorCode
{
    /// <summary>
    /// FAILED is -1 and NOTHANDLING is 0, which makes NOTHANDLING the default. OK is 1, and the
    /// three overflow codes count on implicitly as 2, 3 and 4.
    /// </summary>
    FAILED = -1,        //请求过于频繁
    NOTHANDLING = 0,    //本地service未请求，
    OK,                 //领取成功
    MONEYOVERFLOW,      //金币已满
    CRYSTALOVERFLOW,    //钻石已满
    MATERIALOVERFLOW    //材料已满
}

/** Tavern提示类型：
 * TavernResting表示在休息状态，租房可加速当前的休息状态。
 * TavernCalling 表示在召唤状态，租房可以加速召唤过程
 * TavernEvoluting表示在进化状态，租房可以加速进化过程 

*/
public enum TavernPromptEnum
{
    HeroPromptType_None,
    HeroPromptType_Summoning,
    HeroPromptType_Evoluting,
    HeroPromptType_Resting
}

/// <summary>
/// Because of params, callers can pass any number of arguments. A call with none hands the handler
/// an empty array, though a caller can still pass null explicitly.
/// </summary>
public delegate void TimeEventHandler(params object[] args);

public enum TimeMarkEnum
{
    Battle,
    System,
    /// <summary>
    /// MaxNum is 2, the number of time marks before it, Battle = 0 and System = 1.
    /// </summary>
    MaxNum
}

/** 触点状态
*/
public enum TouchStep
{
    None,
    FirstDown,
    LongDown,
    Moving,
    LastUp
}

/// <summary>
/// None is 0, so an unset UIOpenOption reads as None. HideParent, PopParent and ResetStack are 1, 2
/// and 3.
/// </summary>
public enum UIOpenOption
{
    None,
    HideParent,
    PopParent,
    ResetStack
}

public struct UI_Donate_Unit
{
    public bool Active;

    public int IconID;
}

/** UI 界面英雄状态
*/
public struct UI_Hero_Advanced_State
{
    public int m_Atk;

    public int m_AtkUp;

    public int m_Hp;

    public int m_HpUp;

    public int m_Def;

    public int m_DefUp;

    public int m_Enhance;

    public int m_EnhanceUp;

    public EquipTypeEnum m_EqType;

    /// <summary>
    /// The only reference-type field in this struct. In a default UI_Hero_Advanced_State it is
    /// null, not an empty string, while all the int fields are 0.
    /// </summary>
    public string m_CostTime;

    public int m_LeaderShipMaxLevel;
}

/** UI 界面英雄状态
*/
public struct UI_Hero_State
{
    public int m_Atk;

    public int m_MAtk;

    public int m_Hp;

    public int m_Def;

    public int m_MDef;

    public int m_Atkap;

    public int m_MAtkap;

    public int m_Hpap;

    public int m_Defap;

    public int m_MDefap;

    public int m_Atk_Add;

    public int m_Hp_Add;

    public int m_Def_Add;

    public int m_Range;

    public int m_View;

    /// <summary>
    /// m_Speed and m_ASpeed are the only float fields; all the other stats here are int. Every
    /// field is 0 in a default instance.
    /// </summary>
    public float m_Speed;

    public float m_ASpeed;

    public int m_Taget;

    public int m_MoveType;

    public int m_Stun;

    public int m_AntiStun;

    public int m_PTY;
}

/// <summary>
/// Three building kinds, None = 0, BarrackBd = 1 and HouseBd = 2. None is what an unset field reads
/// as.
/// </summary>
public enum UI_ShitBuilding
{
    None,

    BarrackBd,

    HouseBd
}
