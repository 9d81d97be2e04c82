/// <summary>
/// Declares the shared game-model vocabulary: int-backed enums naming battle, building, castle,
/// guide and UI values, plus small structs of public fields that carry plain data by value. Many
/// enums end with a Num, Count or TotalDataCount entry whose value equals the number of entries
/// before it, so it can size an array indexed by that enum. Where entries follow that marker, or
/// numbering starts above zero, this no longer holds, as noted on those types. Some enums leave
/// gaps or give one value two names, so code must go by numeric value rather than by declaration
/// order.
/// </summary>
public enum AI_Cast_Type
{
    None = 0,
	NowTarget = 1,
	InjuryFriend = 2,
	SafetyArea = 3,
	EnemyZone = 4,
	MyZone = 5,
	EnemyHero = 6,
	MyHero = 7,
}
/// <summary>
/// Num is 10, the count of None through OnDmgBegin, so an array of Num slots has one per timing,
/// None included.
/// </summary>
public enum Act_Timing_Enum
{
	None = 0,
	Enter = 1,
	OnAtk = 2,
	OnDying = 3,
	OnCreate = 4,
	OnDmg = 5,
	SelfAct = 6,
	OnHpChange = 7,
	OnDmgFin = 8,
	OnDmgBegin = 9,
	Num = 10,
}

/// <summary>
/// A default instance has all four ints at zero, and as a struct it is copied field by field on
/// assignment.
/// </summary>
public struct AffixEnhanceInfo
{
	public int addAP;
	public int addHP;
	public int mulAP;
	public int mulHP;
}

/// <summary>
/// Pairs an affix entry with an int level; the default level is zero.
/// </summary>
public struct AffixLevelInfo
{
	public inch.dramevo.AffixInfo affixInfo;
	public int level;
}
/// <summary>
/// AniType_Num is 9, the count of AniType_None through AniType_Skill.
/// </summary>
public enum AnimationType_Enum
{
	AniType_None = 0,
	AniType_Idle = 1,
	AniType_Run = 2,
	AniType_Attack = 3,
	AniType_Dead = 4,
	AniType_Won = 5,
	AniType_Lose = 6,
	AniType_Birth = 7,
	AniType_Skill = 8,
	AniType_Num = 9,
}

/// <summary>
/// All three counts are ushort, so each holds 0 to 65535; the third field is a cap on recruits at
/// the same time, unlike the plain maximum in DefUnitTypeAndNum.
/// </summary>
public struct AtkUnitTypeAndNum
{
	public ushort UnitTypeIndex;
	public ushort UnitNowNum;
	public ushort RecruitMaxNumAtSameTime;
}
/// <summary>
/// AG is 3, the sum and bitwise OR of A at 1 and G at 2; without a Flags attribute, ToString of 3
/// still prints AG because that value has its own name.
/// </summary>
public enum Atk_Terrian_Enum
{
	None = 0,
	A = 1,
	G = 2,
	AG = 3,
}
/// <summary>
/// Numbering starts at 1, so default(Attack_Type_Enum), which is 0, matches no entry. GroundAndAir
/// at 3 equals Ground | Air, while None is 4 and AttackType_Num, at 5, is one past the last value
/// rather than a count of the four entries.
/// </summary>
public enum Attack_Type_Enum
{
	AttackType_Ground = 1,
	AttackType_Air = 2,
	AttackType_GroundAndAir = 3,
	AttackType_None = 4,
	AttackType_Num = 5,
}
/// <summary>
/// Count is 8, one per attribute; AttrEnhanceType puts each attribute's Plus entry at twice this
/// value and its Ratio entry right after, e.g. SpeedChange 5 lines up with SpeedPlus 10 and
/// SpeedRatio 11.
/// </summary>
public enum AttrChangeType
{
	PhysicAtkChange = 0,
	MagicAtkChange = 1,
	PhysicDefChange = 2,
	MagicDefChange = 3,
	FullHealthChange = 4,
	SpeedChange = 5,
	StunTendencyChange = 6,
	StunResistChange = 7,
	Count = 8,
}
public enum AttrChange_Type_Enum
{
	Skill = 0,
	Buff = 1,
}
/// <summary>
/// Count is 16, two entries for each of the eight attributes: an even value is a Plus entry and the
/// next odd value is the Ratio entry of the same attribute.
/// </summary>
public enum AttrEnhanceType
{
	PhysicAtkPlus = 0,
	PhysicAtkRatio = 1,
	MagicAtkPlus = 2,
	MagicAtkRatio = 3,
	PhysicDefPlus = 4,
	PhysicDefRatio = 5,
	MagicDefPlus = 6,
	MagicDefRatio = 7,
	FullHealthPlus = 8,
	FullHealthRatio = 9,
	SpeedPlus = 10,
	SpeedRatio = 11,
	StunTendencyPlus = 12,
	StunTendencyRatio = 13,
	StunResistPlus = 14,
	stunResistRatio = 15,
	Count = 16,
}

/// <summary>
/// BaseAtk is unsigned, so subtracting past zero in unchecked code wraps to a large value; BaseHp
/// is a float.
/// </summary>
public struct BaseAttribute
{
	public uint BaseAtk;
	public float BaseHp;
}
/// <summary>
/// Values read as two bits: 1 is set when there is no army and 2 when there is no hero, so
/// NoArmyNoHero is 3; Num, at 4, is the count of these combinations.
/// </summary>
public enum BattlePopulationTypeEnum
{
	HasArmyHasHero = 0,
	NoArmyHasHero = 1,
	HasArmyNoHero = 2,
	NoArmyNoHero = 3,
	Num = 4,
}
/// <summary>
/// None is 0, so a field left at its default reads as None.
/// </summary>
public enum BattleType
{
	None = 0,
	PvP = 1,
	Instance = 2,
	Endless = 3,
	Tutorial = 4,
	Duel = 5,
	Arena = 6,
}

/// <summary>
/// Each amount is a ushort capped at 65535; the sum of two fields is computed as int and needs a
/// cast to store back, and that cast wraps in unchecked code, e.g. 65535 + 1 becomes 0.
/// </summary>
public struct Benefits
{
	public ushort gold;
	public ushort stone;
	public ushort crystal;
	public ushort exp;
}

/// <summary>
/// Values start at 2001, so 0 names no entry. Declaration order is not numeric order: TrapTechView
/// is 2027 and ViewAlliance is 2028, yet both are declared among the 2010s, so anything that sorts
/// or takes ranges over these must use the values.
/// </summary>
public enum BuildingActBtnName
{
	Info = 2001,
	Build = 2002,
	Sell = 2003,
	Upgrade = 2004,
	HouseView = 2005,
	CastleDeploy = 2006,
	FortDeploy = 2007,
	BarrackTrainning = 2008,
	CollectResource = 2009,
	AtkTechView = 2010,
	DefTechView = 2011,
	TrapTechView = 2027,
	ViewHero = 2012,
	CastleMoreland = 2013,
	AirShipWar = 2014,
	SpdUp = 2015,
	Attacker_Fight = 2016,
	Forging = 2017,
	BlackMarket = 2018,
	Alchemist = 2019,
	UpCastleDef = 2020,
	CancelNowOp = 2021,
	OpenArea = 2022,
	CollectGoldRes = 2023,
	CollectCrystalRes = 2024,
	Repair = 2025,
	PlayCasino = 2026,
	ViewAlliance = 2028,
	None = 2029,
	All = 2030,
}
public enum BuildingBaseType_Enum
{
	BuildingBType_Base = 0,
	BuildingBType_Function = 1,
	BuildingBType_Resource = 2,
	BuildingBType_Battle = 3,
	BuildingBType_Decorative = 4,
	BuildingBType_Num = 5,
}
/// <summary>
/// BuildingDType_Num is 29 and counts only the entries from None to Winery; the entries declared
/// after it run from 30 to 39, so an array sized by Num cannot be indexed with them.
/// </summary>
public enum BuildingDetailType_Enum
{
	BuildingDType_None = 0,
	BuildingDType_Castle = 1,
	BuildingDType_Fort = 2,
	BuildingDType_DepotRes1 = 3,
	BuildingDType_DepotRes2 = 4,
	BuildingDType_Embassy = 5,
	BuildingDType_BlackMarket = 6,
	BuildingDType_WishingTree = 7,
	BuildingDType_Smithy = 8,
	BuildingDType_House = 9,
	BuildingDType_MineRes1 = 10,
	BuildingDType_MineRes2 = 11,
	BuildingDType_MineRes3 = 12,
	BuildingDType_Airship = 13,
	BuildingDType_Tavern = 14,
	BuildingDType_Barracks = 15,
	BuildingDType_AttackTechnology = 16,
	BuildingDType_DefenceTechnology = 17,
	BuildingDType_TrapTechnology = 18,
	BuildingDType_Laboratory = 19,
	BuildingDType_AlchemyFactory = 20,
	BuildingDType_GamblingHouse = 21,
	BuildingDType_InfantryBar = 22,
	BuildingDType_WizardTower = 23,
	BuildingDType_MachineryFactory = 24,
	BuildingDType_DevilGate = 25,
	BuildingDType_Alliance = 26,
	BuildingDType_Warehouse = 27,
	BuildingDType_Winery = 28,
	BuildingDType_Num = 29,
	BuildingDType_Pit = 30,
	BuildingDType_Scafford = 31,
	BuildingDType_Scafford2 = 32,
	BuildingDType_Scafford3 = 33,
	BuildingDType_Unopened = 34,
	BuildingDtype_Quest = 35,
	BuildingDtype_GiftBag = 36,
	BuildingDtype_Achieve = 37,
	BuildingDtype_CanOpenPvPCampain = 38,
	BuildingDtype_CanDefenceCampain = 39,
}
public enum BuildingFuncType_Enum
{
	BuildFuncType_Open = 0,
	BuildFuncType_Speedup = 1,
	BuildFuncType_Info = 2,
	BuildFuncType_Upgrade = 3,
	BuildFuncType_Num = 4,
}
/// <summary>
/// TotalDataCount is 14, the count of BuildTime through SlotIndex.
/// </summary>
public enum BuildingInfoEnum
{
	BuildTime = 0,
	BuildGoldCost = 1,
	BuildStoneCost = 2,
	BuildCrystalCost = 3,
	BuildMoneyCost = 4,
	ResKeepLimit = 5,
	ResMaxStorage = 6,
	ResProduceIntervalTime = 7,
	SoilderProduceTime = 8,
	ResProduceCount = 9,
	DaimondPerOffset = 10,
	BuildingProduceSpace = 11,
	GetMaxBuildingLv = 12,
	SlotIndex = 13,
	TotalDataCount = 14,
}
public enum BuildingSlotType
{
	Resource = 0,
	Function = 1,
	Other = 2,
}
public enum BuildingSlotType_Enum
{
	BuildingSlotType_None = 0,
	BuildingSlotType_Normal = 1,
	BuildingSlotType_Decorative = 2,
}
/// <summary>
/// The four values come in pairs, each Tittle entry followed by its Content entry one higher; none
/// of them is 0.
/// </summary>
public enum BuildingSpendDiaEnum
{
	Tittle_HeroSummon = 3016,
	Content_HeroSummon = 3017,
	Tittle_HeroEvolute = 3018,
	Content_HeroEvolute = 3019,
}
public enum BuildingStateType_Enum
{
	BuildingStateType_None = 0,
	BuildingStateType_Build = 1,
	BuildingStateType_Normal = 2,
	BuildingStateType_Working = 3,
	BuildingStateType_Upgrade = 4,
	BuildingStateType_Num = 5,
}

/// <summary>
/// goodType is a byte and so holds only 0 to 255, while the id and the count are int.
/// </summary>
public struct CacinoItemInfo
{
	public byte goodType;
	public int goodsId;
	public int goodNum;
}
/// <summary>
/// Count is 3, one past Mul.
/// </summary>
public enum Calc_Type_Enum
{
	Add = 0,
	Min = 1,
	Mul = 2,
	Count = 3,
}

public enum CameraActionFlag
{
	AbsluteValue = 0,
	OffsetValue = 1,
}
public enum CameraType
{
	Orbit = 0,
	LookAt = 1,
}
/// <summary>
/// Stage_Finished is 10, which leaves 2 to 9 unnamed; casting one of those ints gives a value that
/// matches no entry and prints as its number.
/// </summary>
public enum CasinoStage_Enum
{
	Stage_UnBegin = 0,
	Stage_DiaRefresh = 1,
	Stage_Finished = 10,
}
public enum Cast_Type_Enum
{
	None = 0,
	Single = 1,
	Multi = 2,
}
/// <summary>
/// Entries 0 to 40 run without gaps; the Csti_ entries below reuse their values rather than adding
/// slots.
/// </summary>
public enum CastleData
{
	nowMoney = 0,
	nowCastleLevel = 1,
	nowGoldProduce = 2,
	nowStoneProduce = 3,
	nowCrystalProduce = 4,
	nowGoldExtraProduce = 5,
	nowStoneExtraProduce = 6,
	nowCrystalExtraProduce = 7,
	nowRes1 = 8,
	nowRes2 = 9,
	nowCrystal = 10,
	nowWine = 11,
	nowBuildingSlotTotalCount = 12,
	nowBuildingSlotBlankCount = 13,
	nowBuildingCount = 14,
	nowBuildingSpdRate = 15,
	StorageRes1Limit = 16,
	StorageRes2Limit = 17,
	StorageCrystalLimit = 18,
	StorageWineLimit = 19,
	SafeGoldLimit = 20,
	SafeStoneLimit = 21,
	SafeCrystalLimit = 22,
	ctGoldProduced = 23,
	ctStoneProduced = 24,
	ctCrystalProduced = 25,
	PeonNowWorking = 26,
	PeonTotalCount = 27,
	FlagHaveAirShip = 28,
	FlagHaveTavern = 29,
	FlagHaveBlackSmith = 30,
	FlagHaveWishingTree = 31,
	LandOpened = 32,
	MainLandOpenedSlot = 33,
	MainLandTotalSlot = 34,
	LandOneOpenedSlot = 35,
	LandOneTotalSlot = 36,
	LandTwoOpenedSlot = 37,
	LandTwoTotalSlot = 38,
	LandThreeOpenedSlot = 39,
	LandThreeTotalSlot = 40,
	/// <summary>
	/// The names UserInfoManager writes the same slots under.
	/// </summary>
	Csti_Diamond = nowMoney,
	/// <summary>
	/// Because these share values with earlier entries, a switch cannot list both names of one
	/// value as separate cases, and ToString on a shared value may return either name.
	/// </summary>
	Csti_Gold = nowRes1,
	Csti_Stone = nowRes2,
	Csti_Crystal = nowCrystal,
	Csti_Wine = nowWine,
	Csti_MaxGoldLoad = StorageRes1Limit,
	Csti_MaxStoneLoad = StorageRes2Limit,
	Csti_MaxCrystalLoad = StorageCrystalLimit,
	Csti_MaxWineLoad = StorageWineLimit,
	Csti_PeonUse = PeonNowWorking,
	Csti_PeonCount = PeonTotalCount,
	Csti_SlotOpenedCount = MainLandOpenedSlot,
	/// <summary>
	/// Slots only UpdateHomeland resets; they come after the land slots.
	/// </summary>
	Csti_PopulationUse = 41,
	Csti_PopulationMax = 42,
	Csti_TechMax = 43,
	/// <summary>
	/// Count of the entries 0 to 43.
	/// </summary>
	TotalDataCount = 44,
}

public enum CastleInfo_Type_Enum
{
	CastleInfo_MainInfo = 0,
	CastleInfo_Defence = 1,
	CastleInfo_Evolute = 2,
}
/// <summary>
/// Idle1 is 0, so a default status is Idle1.
/// </summary>
public enum CitizenStatus
{
	Idle1 = 0,
	Idle2 = 1,
	Moving = 2,
}
/// <summary>
/// ClassType_Num is 19, the count of ClassType_None through ClassType_Flag.
/// </summary>
public enum ClassType_Enum
{
	ClassType_None = 0,
	ClassType_Melee = 1,
	ClassType_Ranged = 2,
	ClassType_Cleric = 3,
	ClassType_Wall = 4,
	ClassType_MagicWall = 5,
	ClassType_Turret = 6,
	ClassType_Wizard = 7,
	ClassType_Mechanic = 8,
	ClassType_Valkyrie = 9,
	ClassType_Warrior = 10,
	ClassType_Mage = 11,
	ClassType_Archer = 12,
	ClassType_Explorer = 13,
	ClassType_Elementalist = 14,
	ClassType_Dragonknight = 15,
	ClassType_Clergy = 16,
	ClassType_Robber = 17,
	ClassType_Flag = 18,
	ClassType_Num = 19,
}

/// <summary>
/// A default instance has m_sIp null and m_iPort 0; a ushort spans 0 to 65535, the full range of
/// port numbers.
/// </summary>
public struct CntInfo
{
	public string m_sIp;
	public ushort m_iPort;
}
/// <summary>
/// DITE_COUNT is 5 and counts DITE_None as well as the four item types.
/// </summary>
public enum DailyItemTypeEnum
{
	DITE_None = 0,
	DITE_PlayerStamina = 1,
	DITE_InstanceReward1 = 2,
	DITE_InstanceReward2 = 3,
	DITE_ArenaChallengeTimes = 4,
	DITE_COUNT = 5,
}

/// <summary>
/// Same layout as AtkUnitTypeAndNum, but here the third ushort is a plain recruit maximum.
/// </summary>
public struct DefUnitTypeAndNum
{
	public ushort UnitTypeIndex;
	public ushort UnitNowNum;
	public ushort RecruitMaxNum;
}
public enum EConfirmWndType
{
	None = 0,
	CostDiamondWnd = 1,
	CostOtherWnd = 2,
	YesNoWnd = 3,
	OkWnd = 4,
	SellWnd = 5,
	MeltWnd = 6,
	GetOneItemWnd = 7,
	GetTenItemWnd = 8,
	RecoverStaminaWnd = 9,
	SweepResult = 10,
}
public enum ERewardBlackBarType
{
	None = 0,
	ClaimReward = 1,
	Reward = 2,
	GetAll = 3,
}
/// <summary>
/// Values run without gaps from None at 0 to SuckBlood at 25; there is no count entry, so the
/// number of entries, 26, has to be taken from the values themselves.
/// </summary>
public enum EffectRule_Type_Enum
{
	None = 0,
	Damage = 1,
	Heal = 2,
	AtkPlus = 3,
	InjuryDown = 4,
	CounterAtk = 5,
	PhysicAtkChange = 6,
	PhysicDefChange = 7,
	MagicAtkChange = 8,
	MagicDefChagne = 9,
	HpChange = 10,
	Summon = 11,
	AddBuff = 12,
	IgnoreDef = 13,
	SpeedChange = 14,
	Stun = 15,
	WUDI = 16,
	Invisible = 17,
	LDSPPlus = 18,
	LDSPTransAm = 19,
	StunProbChange = 20,
	AntiStunProbChange = 21,
	WeakenResist = 22,
	Shield = 23,
	DmgTransfer = 24,
	SuckBlood = 25,
}
public enum EffectsName
{
	Res1Reap1 = 0,
	Res1Reap2 = 1,
	Res1Reap3 = 2,
	Res2Reap1 = 3,
	Res2Reap2 = 4,
	Res2Reap3 = 5,
	Construct = 6,
	ConstructCastle = 7,
}
/// <summary>
/// EBAE_COUNT is 6 and includes None.
/// </summary>
public enum EquipBaseAttributeEnum
{
	None = 0,
	Atk = 1,
	Def = 2,
	Magic = 3,
	Resist = 4,
	Hp = 5,
	EBAE_COUNT = 6,
}
/// <summary>
/// Num is 2, covering NetLog and SysLog.
/// </summary>
public enum FLTEnum
{
	NetLog = 0,
	SysLog = 1,
	Num = 2,
}
/// <summary>
/// Its single entry, at 0, is also the default value.
/// </summary>
public enum FSMMessageType_Enum
{
	FSMMessageType_Attack = 0,
}
/// <summary>
/// GLayerType_Num is 4, covering Hide through Trap.
/// </summary>
public enum GLayerType_Enum
{
	GLayerType_Hide = 0,
	GLayerType_Ground = 1,
	GLayerType_Sky = 2,
	GLayerType_Trap = 3,
	GLayerType_Num = 4,
}
public enum GameRest_MsgEnum
{
	Msg_Recover = 0,
	Msg_Reduce = 1,
	Msg_SpeedUp = 2,
}
/// <summary>
/// GameState_None is 9, not 0, so default(GameStateEnum) is GameState_GameLogin; GameState_Num, at
/// 10, counts None as well.
/// </summary>
public enum GameStateEnum
{
	GameState_GameLogin = 0,
	GameState_GameMain = 1,
	GameState_GameHomeLand = 2,
	GameState_GameAttack = 3,
	GameState_GameDefence = 4,
	GameState_GameWorldmap = 5,
	GameState_GameEnd = 6,
	GameState_GameLoading = 7,
	GameState_GameTutorial = 8,
	GameState_None = 9,
	GameState_Num = 10,
}
/// <summary>
/// Ids start at 1 and skip 22 to 24 and 34 to 44, so 0 and those gaps match no entry. Numbered runs
/// are contiguous only within a block: CastleEvolveLevelN is 3 + N for N from 1 to 3, yet Level4 is
/// 45, not 7.
/// </summary>
public enum GlobalInfoDef
{
	GID_HeroMaxLevel = 1,
	GID_EvolveNum = 2,
	GID_HeroPassiveSkillMaxSlotNum = 3,
	GID_CastleEvolveLevel1 = 4,
	GID_CastleEvolveLevel2 = 5,
	GID_CastleEvolveLevel3 = 6,
	GID_InitRest1 = 7,
	GID_InitRest2 = 8,
	GID_InitRest3 = 9,
	GID_HeroEquipmentNumByStage1 = 10,
	GID_HeroEquipmentNumByStage2 = 11,
	GID_HeroEquipmentNumByStage3 = 12,
	GID_InitWorkerNum = 13,
	/// <summary>
	/// WorkerNeedDiamondN is 13 + N for N from 1 to 5, e.g. 3 gives 16.
	/// </summary>
	GID_WorkerNeedDiamond1 = 14,
	GID_WorkerNeedDiamond2 = 15,
	GID_WorkerNeedDiamond3 = 16,
	GID_WorkerNeedDiamond4 = 17,
	GID_WorkerNeedDiamond5 = 18,
	GID_HeroFullStart = 19,
	GID_HeroStamina_RegenCD = 20,
	GID_DiamondEveryTime = 21,
	GID_PvpFullStamina = 25,
	GID_PvpConsumption = 26,
	GID_PvpRecoverCD = 27,
	GID_PvpSecPerDiamond = 28,
	/// <summary>
	/// BuildSpeedUpN is 28 + N for N from 1 to 5, e.g. 5 gives 33.
	/// </summary>
	GID_BuildSpeedUp1 = 29,
	GID_BuildSpeedUp2 = 30,
	GID_BuildSpeedUp3 = 31,
	GID_BuildSpeedUp4 = 32,
	GID_BuildSpeedUp5 = 33,
	GID_CastleEvolveLevel4 = 45,
	GID_CastleEvolveLevel5 = 46,
	GID_AllianceTreasureMapCooldown = 47,
	GID_PveRecoverCD = 48,
}
public enum GuideEnum_Message
{
	ClickHeroToUseSkill = 0,
}
/// <summary>
/// Stages run from 0 to 36 with no gaps, and each numbered group's entries stay together; the Base
/// groups skip the numbers 5 and 7.
/// </summary>
public enum GuideEnum_Stage
{
	None = 0,
	Base_1_IntoGame = 1,
	Base_1_StartGuide = 2,
	Base_2_IntoBattle = 3,
	Base_2_StartGuide = 4,
	Base_3_IntoGame = 5,
	Base_3_StartGuide = 6,
	Base_3_WhenBuyFirstWorker = 7,
	Base_3_WhenBuildingHeroBar = 8,
	Base_3_WhenBuildHeroBar = 9,
	Base_3_WhenSummonHero = 10,
	Base_4_IntoWorld = 11,
	Base_4_StartGuide = 12,
	Base_6_IntoGame = 13,
	Base_6_StartGuide = 14,
	Base_6_WhenBuildingCoffers = 15,
	Base_6_WhenBuildCoffers = 16,
	Base_6_WhenBuildingGold = 17,
	Base_6_WhenBuildGold = 18,
	Base_6_WhenBuildingBarracks = 19,
	Base_6_WhenBuildBarracks = 20,
	Base_6_WhenTrainningFinish = 21,
	Base_8_IntoGame = 22,
	Base_8_StartGuide = 23,
	Base_9_IntoGame = 24,
	Base_9_StartGuide = 25,
	Base_9_WhenUpgradingCastle = 26,
	Base_9_WhenUpgradeCastle = 27,
	Base_9_WhenUpgradingBarrack = 28,
	Base_9_WhenUpgradeBarrack = 29,
	Base_9_WhenInputPlayerName = 30,
	/// <summary>
	/// The PVP_ stages continue the same numbering at 31, right after Base_9 ends at 30.
	/// </summary>
	PVP_1_WhenCastleUpgradeLv3 = 31,
	PVP_1_WhenRepairFort = 32,
	PVP_2_IntoDefence = 33,
	PVP_2_StartGuide = 34,
	PVP_3_IntoGame = 35,
	PVP_3_StartGuide = 36,
}
public enum GuideEnum_TouchTipsTo
{
	Worker_FirstWorker = 0,
	Barrack_FirstUnit = 1,
	Barrack_SecondUnit = 2,
	Barrack_SpeedUpButton = 3,
	Barrack_Unit = 4,
	Defence_ButtonDeployment = 5,
	Defence_ButtonSave = 6,
	Attack_FirstHero = 7,
	Homeland_ButtonWorker = 8,
	WorldMap_ButtonReturn = 9,
	Build_MainPage = 10,
	Build_BuildingPage = 11,
}
/// <summary>
/// Values run from 0 to 13 in declaration order with no None entry, so the default value 0 is
/// PlayerEnterGame.
/// </summary>
public enum Guide_Marker_Enum
{
	PlayerEnterGame = 0,
	ReadFstDialogue = 1,
	PickRoy = 2,
	PutRoy = 3,
	CastRoy = 4,
	EnterCastle = 5,
	EnterWorldMap = 6,
	EnterInstance = 7,
	PutUnit = 8,
	EnterHomeLand = 9,
	TakeGift = 10,
	ForgeEquip = 11,
	WearEquip = 12,
	ExchangeHero = 13,
}
/// <summary>
/// Alive is 0, so a default value reads as alive.
/// </summary>
public enum HealthStateEnum
{
	HealthState_Alive = 0,
	HealthState_Deading = 1,
	HealthState_Deaded = 2,
}
