/*
 * Keeps the signed-in player's client-side state in one MonoBehaviour: resources and storage caps,
 * buildings, army and recruit pools, heroes, lands, mail, gifts, colonies, buffs, stamina,
 * alliance data, replays and arena data. Init finds or creates the holder object and component,
 * and Start subscribes to item-packet events and calls AllInfoReset, which replaces most
 * collections with fresh ones. Network handlers and UI code set public flags and fields, and
 * Update polls those flags every frame, clears each one, and then queues the matching homeland
 * action or refresh. The resource methods keep MyResources and the gCastleData array in step,
 * clamp gains to the storage caps, and push the new numbers to the UI. Many methods reach this
 * data through GameManager.UserInfoMgr rather than this, so both paths touch the same collections
 * only while that property returns this component.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections;
using System.Collections.Generic;
using ObraDor;

public class UserInfoManager : MonoBehaviour
{
    /// <summary>
    /// Rank index bounds for code elsewhere; nothing in this class reads them.
    /// </summary>
    public const int rankMaxLimitIndex = 99;
    public const int rankLimitDownIndex = 96;
    public const int rankLimitUpIndex = 103;

    /// <summary>
    /// Set by Init to the component it found or added; no other member of this class reads it.
    /// </summary>
    static private UserInfoManager _UInfoMgr;
    private const int fortMaxCount = 5;

    public  string  MyNickName;
    public  byte    MyGender;
    public  int     AchievementIconId;
    public  uint    UserID;
    public  uint    MyCharID;

    /// <summary>
    /// The table row for the current VIP level; the VipLevel setter loads it together with
    /// mWindSpeed and mCanSweep10.
    /// </summary>
    private inch.dramevo.vipLevelInfo mVipLvInfo;
    private bool mCanSweep10;

    /// <summary>
    /// The limit counts UTF-8 bytes, not characters (see ModifyNickName). For example, seven
    /// characters of three bytes each make 21 bytes, which is rejected even though there are only
    /// seven characters.
    /// </summary>
    public const int    NickNameMaxLength = 20;

    /// <summary>
    /// Recomputed by RecalcCastleLevel as the highest castle level among MyBuildInfo.
    /// CheckInstanceLockState compares instance requirements against it, and AllInfoReset sets it
    /// back to 0.
    /// </summary>
    public int  CastleLv;
    /// <summary>
    /// Set by purchase handlers; the next Update clears it and then refreshes the shop item info
    /// once.
    /// </summary>
    public bool BuyItemRetrun;
    /// <summary>
    /// Set when a purchase fails; the next Update clears it and queues the buy-fail window once.
    /// </summary>
    public bool BuyItemFail;
    public SessionHandle LastSHandle;
    /// <summary>
    /// The sum that RecalcMaxPopulation gets from houses; GetSparePopulation subtracts
    /// CurrentPopulation from it.
    /// </summary>
    public int MyMaxPop;
    public int CurrentPopulation;
    /// <summary>
    /// The sum of the levels of the four barrack-type buildings; it selects which attack units are
    /// recruitable and how large each recruit pool is.
    /// </summary>
    public int CombinedBarrackLevel;
    [HideInInspector]
    public string usernameStr;
    [HideInInspector]
    public string pwdMd5Str;
    public string nowUsingEquipHero; 
    public int MyScore;
    public int MyRankNum;
    public int MyWinTime;
    /// <summary>
    /// The state of the ranking reward, kept here for other screens to read.
    /// </summary>
    public RankTakeRewardTypeEnum CanTakeRankingReward;

    /// <summary>
    /// Both stamina objects are replaced in AllInfoReset and are then filled by ResetPveStamina and
    /// ResetPvpStamina.
    /// </summary>
    public UserStamina PveStamina;
    public UserStamina PvpStamina;

    /// <summary>
    /// Loaded by ResetPvpStamina from the global table. ConsumePvpStamina spends it, scaled down
    /// while the PvP stamina buff is active.
    /// </summary>
    public int  PvpStmConsumption;
    /// <summary>
    /// The divisor in CalcPvpStaminaGemCost: seconds to full stamina divided by this value, rounded
    /// up, gives the gem price.
    /// </summary>
    public int  PvpStmPriceInGem;

    public int PlayerAtkNum;

    public bool isTutorialMode;
    public bool isBeingAttack;
    /// <summary>
    /// Reset to 0 together with isBeingAttack and BegingAtkOver in AllInfoReset.
    /// </summary>
    public int  BeingAtkOverTime;
    public bool BegingAtkOver;
    /// <summary>
    /// Set by DiamondSpendNoCheck; Update clears it on the next frame.
    /// </summary>
    public bool HaveSpendDiamond;
    /// <summary>
    /// Set by GainDiamond; Update clears it on the next frame.
    /// </summary>
    public bool HavePurchase;
    public bool UpdateAchieveItem;
    /// <summary>
    /// When set, the next Update clears it and queues a refresh of the rank group list.
    /// </summary>
    public bool UpdateRankListData;
    public bool UpdateUserListData;
    
    public uint TittleNum;
    /// <summary>
    /// Reset to false by AllInfoReset.
    /// </summary>
    public bool HasLoadCustomState;

    /// <summary>
    /// Set together with newHeroIndex; Update records that hero id in FuncProudceBuildingStateDic
    /// once newHeroIndex is positive.
    /// </summary>
    public bool NewHeroComeIn;
    public bool GetTittleNum;
    public bool UpdateNewBuildingState;
    public bool UpdateNewGuideFunc;
    public bool UpdateNewAtkUnitFunc;
    public bool UpdateNewProduceBdUnit;
    public bool UpdateNewDefenceUnit;
    public bool CheckTittleID;
    /// <summary>
    /// Set true whenever a local read-state dictionary changes (new hero, gift dialog state) so
    /// that the state can be saved.
    /// </summary>
    public bool LocalDataChange;

    public int instNeedLv;
    public int homelandBuildingPreLv;
    /// <summary>
    /// Replaced with an empty list by AllInfoReset.
    /// </summary>
    public List<BlackMarketItem> BlackMarketItemFromSrv;
    public List<GamblingItem> GamblingItemFromSv;

    /// <summary>
    /// Reset to 0 in Start and every time Update rebuilds the owner's homeland.
    /// </summary>
    public int groundOpenState;

    private byte myLandID;
    public bool IsMatchSameEnemyAgain;
    public bool IsArenaMatchAgain;
    [HideInInspector]
    public List<MatchDefendEnemy> enemyInfoList;
    /// <summary>
    /// These Def* fields describe the opponent currently being viewed or attacked, not the local
    /// player.
    /// </summary>
    public byte DefUserLevel;
    public byte DefCastleDefLevel;
    public byte DefLandID;
    public byte FlagGetExtraArmyInfo;
    public uint DefSnatchRes1Num;
    public uint DefSnatchRes2Num;
    public int DefScore;
    public int BattleMaxScore;
    public int BattleMinScore;
    [HideInInspector]
    public bool isRevengeBattle;
    [HideInInspector]
    public ulong revengeMailID;
    [HideInInspector]
    public uint Res1BeforeRob;
    [HideInInspector]
    public uint Res2BeforeRob;
    public List<CharacterScience> DefAllianceTechList;
    /// <summary>
    /// Flag for a newly created character's first login.
    /// </summary>
    public bool FlagNewCharLogin;
    public bool flagInBattle;
    public bool flagCampainEnd;
    public int campainStar;
    public int campainScore;
    public int campainProgressRate;
    public int campainTime;
    /// <summary>
    /// State value of another player, kept as the raw number the server sends.
    /// </summary>
    public ushort otherPlayerState;
    public List<RewardContentInfo> campainRewordInfoList;
    public bool flagUpdateResource;
    public bool FlagReqCustomData;
    /// <summary>
    /// A countdown in seconds. IsShowDefHomeLand sets it to 1, and Update subtracts Time.deltaTime
    /// each frame. The deferred homeland rebuild and the attacker view both wait until it falls to
    /// 0.5 or below.
    /// </summary>
    private float blackScreenTime;
    /// <summary>
    /// Write-only through IsShowDefHomeLand. Update consumes it once to switch the homeland
    /// controller to the attacker view.
    /// </summary>
    private bool isShowDefHomeLand;
    /// <summary>
    /// Reset to false in Start.
    /// </summary>
    public bool flagNowEngaged;
    public bool flagEngagedSecond;
    /// <summary>
    /// Set by SetNextViewerType and read back through NextViewerType; nothing in this class acts on
    /// it.
    /// </summary>
    private HomelandViewerType nextViewerType;
    /// <summary>
    /// Reset to 0 in AllInfoReset together with atkUnitDic.
    /// </summary>
    public int AttackUnitPopulationMaxNum;
    public int DefenceUnitPopulationMaxNum;
    public int DefenceHeroMaxNum;
    [HideInInspector]
    public bool NeedUpdateMyArmyInfo;
    [HideInInspector]
    public BarrackHouseSwitchInfo MyBHSwitchInfo;
    [HideInInspector]
    public bool OpenFromArmyTemplateDlg;
    [HideInInspector]
    private ushort mEvolvingHeroIndex;
    public bool flagOpenNewLand;
    /// <summary>
    /// Replaced with an empty list by AllInfoReset, and flagOpenNewLand is cleared at the same
    /// time.
    /// </summary>
    public List<BuildingInfo> newLandBuildInfo;
    public LandInfo newLandInfo;
    /// <summary>
    /// Reset to false by AllInfoReset.
    /// </summary>
    public bool IsEnterHomeland;
    [HideInInspector]
    public bool isAllSrvDefArmyInfoRecieved;
    [HideInInspector]
    public bool isLoadAttackArmyFromServer;
    private UI_HomeLand_Manager UI_HomeLand_Manager;
    private UI_Building_Manager buildingUI;
    private PlayerCastle playerCastle;
    public uint PS_serialNo;
    /// <summary>
    /// Update clears this flag, recomputes instance progress, and then clears
    /// waitUpdateRoleInstanceInfo.
    /// </summary>
    public bool needUpdateRoleInstanceInfo;
    public bool waitUpdateRoleInstanceInfo;
    public bool UpdateMailTotalNum;
    public bool NeedChangeUnitState;
    public int newHeroIndex;
    /// <summary>
    /// Set by UpdateMailInfo after it has cached a mail box.
    /// </summary>
    public bool needUpdateMailInfo;
    public int newMailNum;
    public bool NeedCheckAtkFirst;
    public bool FirstLoadIn;
    public bool LoadNewGiftData;
    public bool LoadGiftZero;
    /// <summary>
    /// Reset to 0 by AllInfoReset.
    /// </summary>
    public int LastMatchCost;

    /// <summary>
    /// Together with mStartLv, this records the instance level on the first role-instance update
    /// after ResetStartLv; later updates leave mStartLv alone.
    /// </summary>
    private bool mHasInitedStartLv;
    private byte mStartLv;
    private bool mIsInFaildPassInstance;
    private bool mIsFaildPassInstance;
    private bool mIsWinInstance;
    private bool mGuideUpgradeCastle;
    private bool mGuideEnhanceUnit;
    private bool mGuideProduceEquipment;
    private bool mGuideEnhanceEquip;
    private bool mGuideUpgradeSmithy;
    private bool mGuideUpgradeExclusiveEquip;
    /// <summary>
    /// Recomputed by ReCalculateMaxProgress as the highest level, walked in order without gaps,
    /// that has at least one unlocked normal instance.
    /// </summary>
    private byte mInstanceLevelSoFar;
    private ushort mInstanceIDSoFar;
    private byte mInstaceLevelLastPass;
    /// <summary>
    /// Plain storage behind GetShieldNextRefreshTime and SetShieldNextRefreshTime.
    /// </summary>
    private int mShieldNextRefreshTime;

    /// <summary>
    /// Starts at -1 so that the first assignment of any real level differs from it, which makes the
    /// setter load the table row.
    /// </summary>
    private int mVipLv = -1;
    /// <summary>
    /// Returned by WineSpeed. It stays 100 until a VIP level is set and is then taken from the VIP
    /// table row.
    /// </summary>
    private int mWindSpeed = 100;
    /// <summary>
    /// Reward ids of the VIP presents already bought. Duplicates are kept, and lookups scan the
    /// list.
    /// </summary>
    private List<uint> mBuyVipPresentIdList = new List<uint>();
    /// <summary>
    /// New-unit records keyed by an int id, kept for comparison with later template lists.
    /// </summary>
    public Dictionary<int, NewUnitInfo> LastNewUnitTemplateDic = new Dictionary<int, NewUnitInfo>();
    [HideInInspector]
    public RoleID attackRoleID = new RoleID();
    [HideInInspector]
    public NickName attackerNickName = new NickName();
    /// <summary>
    /// A nested lookup from two int keys to a mall site; AllInfoReset replaces it and also resets
    /// the shop controller.
    /// </summary>
    public Dictionary<int, Dictionary<int, MallInfoSite>> MyMallInfoList = new Dictionary<int, Dictionary<int, MallInfoSite>>();
    public List<ScoreRankInfo> scoreRankInfoList = new List<ScoreRankInfo>();
    public List<ArenaRankInfo> arenaRankInfoList = new List<ArenaRankInfo>();
    public UserResources MyResources = new UserResources();
    /// <summary>
    /// The read-state dictionaries below record which buildings, units and dialogs are new to the
    /// player. ChangeData_BuildingStatusToBytes and ReadBuildingStateData convert the building one
    /// to bytes and back.
    /// </summary>
    public Dictionary<int, BuildingLvUpInfo> FuncBuilding_ReadStateDic = new Dictionary<int, BuildingLvUpInfo>();
    public Dictionary<int, List<int>> FuncGuideDlgStateDic = new Dictionary<int, List<int>>();
    public Dictionary<int, NewUnitInfo> FuncUnitReadStateDic = new Dictionary<int, NewUnitInfo>();
    public Dictionary<int, NewUnitInfo> FuncProudceBuildingStateDic = new Dictionary<int, NewUnitInfo>();
    public Dictionary<int, List<int>> FuncDefenceStateDic = new Dictionary<int, List<int>>();
    /// <summary>
    /// The lands in server order. Index 0 holds slot indexes 0–17, index 1 holds 18–26, index 2
    /// holds 27–35, and index 3 holds 36 and above (see GetSlotOpenState).
    /// </summary>
    public List<LandInfo> MyLandInfo = new List<LandInfo>();
    [HideInInspector]
    public RoleID DefRoleID = new RoleID();
    [HideInInspector]
    public NickName DefNickName = new NickName();
    [HideInInspector]
    public List<LandInfo> DefLandInfo = new List<LandInfo>();
    public List<TechnologyInfo> DefTechnologyInfo = new List<TechnologyInfo>();
    /// <summary>
    /// -1 until an instance id is stored.
    /// </summary>
    public int preInstanceId = -1;
    /// <summary>
    /// A fixed array of four flags; its length is set here.
    /// </summary>
    public bool[] fortDestroyInfo = new bool[4];
    /// <summary>
    /// Rebuilt by GetAtkUnitInfo and keyed by unit type index.
    /// </summary>
    public Dictionary<ushort, AtkUnitTypeAndNum> atkUnitDic = new Dictionary<ushort, AtkUnitTypeAndNum>();
    public Dictionary<ushort, DefUnitTypeAndNum> defenceUnitDic = new Dictionary<ushort, DefUnitTypeAndNum>();
    [HideInInspector]
    public List<ArmyInfo> MyArmyInfo = new List<ArmyInfo>();
    [HideInInspector]
    public List<ArmyInfo> MyArmyAdditionInfo = new List<ArmyInfo>();
    /// <summary>
    /// Progress records per instance. IsInstancePassed, SetInstancePassedTimes and
    /// ReCalculateMaxProgress read them.
    /// </summary>
    public List<RoleInstanceInfo> RoleInstanceInfoList = new List<RoleInstanceInfo>();
    public List<MailBoxBriefItem> MailBriefInfoList = new List<MailBoxBriefItem>();
    public List<QuestClientData> questClientData = new List<QuestClientData>();

    /// <summary>
    /// These byte buffers are static, so every UserInfoManager instance shares them and they
    /// outlive any one component. AllInfoReset replaces them with empty lists.
    /// </summary>
    public static List<byte> tempBuildStatusStorage = new List<byte>();
    public static List<byte> tempUnitStatusStorage = new List<byte>();
    public static List<byte> tempGuildStateStorage = new List<byte>();
    public static List<byte> tempProudceBuilidng_StatusStorage = new List<byte>();
    public static List<byte> tempTittleStatusStorage = new List<byte>();
    public static List<byte> tempDefenceStatusSotrage = new List<byte>();
    /// <summary>
    /// True on frames where the whole-second count of realtimeSinceStartup has just gone up; Update
    /// sets it.
    /// </summary>
    private static bool flagSecPassed = false;

    /// <summary>
    /// Looks up the holder by name first, so a second call reuses the existing object and component
    /// instead of creating duplicates. Only a newly created object is parented under gCtl; an
    /// existing one keeps its current parent.
    /// </summary>
    public static UserInfoManager Init(GameObject gCtl)
    {
        // GameObject.Find only sees active objects, so an inactive holder with this name leads to
        // a new one being created.
        GameObject managerObj = GameObject.Find("UserInfoManager");
        if (managerObj == null)
        {
            managerObj = new GameObject();
            managerObj.name = "UserInfoManager";
            managerObj.transform.parent = gCtl.transform;
        }
        // AddComponent runs only when the object has no UserInfoManager yet. The new component's
        // Start then runs on Unity's schedule, not during this call.
        _UInfoMgr = managerObj.GetComponent<UserInfoManager>();
        if (_UInfoMgr == null)
        {
            _UInfoMgr = managerObj.AddComponent<UserInfoManager>();
        }
        return _UInfoMgr;
    }

    /// <summary>
    /// The getter returns -1 until the first assignment.
    /// </summary>
    public int VipLevel
    {
        get { return mVipLv; }
        set
        {
            // The table row is reloaded only when the level changes. Assigning 3 twice reads the
            // VIP table once, and the second assignment changes nothing.
            if (mVipLv != value)
            {
                mVipLvInfo = VipLevelInfo_Reader.getInstance().getInfo(value);
                mWindSpeed = mVipLvInfo.wineSpeed.GetValue();
                // Only a table value of exactly 1 enables ten-times sweep; 0, 2 or any other value
                // disables it.
                mCanSweep10 = mVipLvInfo.sweepOpen.GetValue() == 1;
                // The level is stored last, after the lookups. If a lookup throws, mVipLv keeps
                // its old value and a later assignment of the same level tries again.
                mVipLv = value;
            }
        }
    }

    public int WineSpeed
    {
        get { return mWindSpeed; }
    }

    public bool CanSweep10Times
    {
        get { return mCanSweep10; }
    }

    public void AddBuyVipPresent(uint rewardId)
    {
        mBuyVipPresentIdList.Add(rewardId);
    }

    public bool IsInBuyVipPresentList(uint rewardId)
    {
        // A linear scan that matches on equality only, so duplicates added by AddBuyVipPresent do
        // not change the result.
        int index = mBuyVipPresentIdList.FindIndex(id => id == rewardId);
        return index != -1;
    }

    public int DefenceLevel
    {
        // The highest fort level among the player's buildings, or 0 when there is no fort.
        get { return GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Fort); }
    }

    public int MyGroupClient
    {
        get
        {
            // Derived again from MyScore on every read; nothing is cached.
            int groupId = BuildingInfoSpot.GetMyGroupIdData(GameManager.UserInfoMgr.MyScore);
            return groupId;
        }
    }

    public int MygroupSv
    {
        get
        {
            // Maps the client group id from MyGroupClient to the server's group value on every
            // read.
            int groupEnum = BuildingInfoSpot.GetMyGroupServerEnum(MyGroupClient);
            return groupEnum;
        }
    }

    /// <summary>
    /// Packs FuncBuilding_ReadStateDic into tempBuildStatusStorage. The layout is one count byte,
    /// then 9 bytes per entry: the 4-byte key from BitConverter in machine byte order, one flag
    /// byte (0 when isNew, 1 otherwise), and the 4-byte numChange. Two entries give 1 + 2 × 9 = 19
    /// bytes. The count is cast to a single byte, so the format holds at most 255 entries.
    /// </summary>
    public void ChangeData_BuildingStatusToBytes()
    {
        // With an empty dictionary the method returns before touching storage, so the previous
        // buffer is kept.
        if (GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Count == 0)
        {
            return;
        }
        // The shared buffer is emptied before packing. If packing throws, the buffer stays empty,
        // because result is assigned only on success.
        if (tempBuildStatusStorage.Count > 0)
        {
            tempBuildStatusStorage.Clear();
        }
        try
        {
            int count = GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Count;
            List<byte> result = new List<byte>();
            int offset = 0;
            // The array is sized exactly to 1 + 9n, which matches the length check in
            // ReadBuildingStateData.
            byte[] buffer = new byte[1 + count * 9];
            buffer[offset++] = (byte)count;
            foreach (KeyValuePair<int, BuildingLvUpInfo> pair in GameManager.UserInfoMgr.FuncBuilding_ReadStateDic)
            {
                foreach (byte keyByte in System.BitConverter.GetBytes(pair.Key))
                {
                    buffer[offset++] = keyByte;
                }
                // The flag is inverted on purpose: isNew true is written as 0, and the reader maps
                // 0 back to isNew.
                buffer[offset++] = pair.Value.isNew ? (byte)0 : (byte)1;
                foreach (byte changeByte in System.BitConverter.GetBytes(pair.Value.numChange))
                {
                    buffer[offset++] = changeByte;
                }
            }
            result.AddRange(buffer);
            tempBuildStatusStorage = result;
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    /// <summary>
    /// Unpacks tempBuildStatusStorage into FuncBuilding_ReadStateDic using the layout written by
    /// ChangeData_BuildingStatusToBytes. An empty buffer leaves the dictionary untouched. Any other
    /// buffer clears the dictionary first, so a buffer with the wrong length leaves it empty.
    /// </summary>
    public void ReadBuildingStateData()
    {
        List<byte> data = tempBuildStatusStorage;
        if (data.Count == 0)
        {
            return;
        }
        GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Clear();
        int offset = 0;
        // The first byte is the entry count, and offset now points at the first entry.
        int count = data[offset++];
        int expectedLength = 1 + count * 9;
        try
        {
            // The data is decoded only when the total length equals 1 + count × 9; a count byte of
            // 2 needs exactly 19 bytes, for example.
            if (expectedLength == data.Count)
            {
                byte[] bytes = data.ToArray();
                for (int i = 0; i < count; i++)
                {
                    BuildingLvUpInfo info = new BuildingLvUpInfo();
                    int key = System.BitConverter.ToInt32(bytes, offset);
                    offset += 4;
                    // A flag byte of 0 means new, matching the writer's inversion.
                    info.isNew = bytes[offset] == 0;
                    offset++;
                    info.numChange = System.BitConverter.ToInt32(bytes, offset);
                    offset += 4;
                    // Dictionary.Add throws on a repeated key. The catch below then logs the error
                    // and keeps the entries added before it.
                    GameManager.UserInfoMgr.FuncBuilding_ReadStateDic.Add(key, info);
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("e:" + e.Message);
        }
    }

    /// <summary>
    /// Appends the unit ids in AddList to the list stored under bdCode, or creates that list.
    /// Duplicates are kept. The ids are copied one by one, so later changes to AddList do not reach
    /// the dictionary.
    /// </summary>
    public void DisposeDfsUnitChange(int bdCode, List<int> AddList)
    {
        if (GameManager.UserInfoMgr.FuncDefenceStateDic.ContainsKey(bdCode))
        {
            List<int> unitList = GameManager.UserInfoMgr.FuncDefenceStateDic[bdCode];
            foreach (int unitId in AddList)
            {
                unitList.Add(unitId);
            }
            GameManager.UserInfoMgr.FuncDefenceStateDic[bdCode] = unitList;
        }
        else
        {
            List<int> unitList = new List<int>();
            foreach (int unitId in AddList)
            {
                unitList.Add(unitId);
            }
            GameManager.UserInfoMgr.FuncDefenceStateDic.Add(bdCode, unitList);
        }
    }

    /// <summary>
    /// The lands opened, as the server lists them: the homeland unlocks one ground for each, and
    /// the next land opened is added after them (AddLandInfo).
    /// </summary>
    public void SetLandInfo(List<LandInfo> infoList)
    {
        // The caller's list object itself is stored, so AddLandInfo later appends to that same
        // list.
        MyLandInfo = infoList;
    }

    /// <summary>
    /// Chooses the land that holds the slot index, turns the index into a slot id, and tests that
    /// bit in the land's 32-bit mask. C# masks a uint shift count to its low five bits, so slot
    /// index 20 (land 1, slot id 34) tests bit 2. Slots of a land that has not been opened yet
    /// report false. Land 0 must exist, because an index below 18 with an empty MyLandInfo throws.
    /// </summary>
    public bool GetSlotOpenState(int slotIndex)
    {
        uint slotMask;
        if (slotIndex < 18)
        {
            slotMask = MyLandInfo[0].slotInfoMask.GetValue();
        }
        else if (slotIndex < 27)
        {
            if (MyLandInfo.Count < 2)
            {
                return false;
            }
            slotMask = MyLandInfo[1].slotInfoMask.GetValue();
        }
        else if (slotIndex < 36)
        {
            if (MyLandInfo.Count < 3)
            {
                return false;
            }
            slotMask = MyLandInfo[2].slotInfoMask.GetValue();
        }
        else
        {
            if (MyLandInfo.Count < 4)
            {
                return false;
            }
            slotMask = MyLandInfo[3].slotInfoMask.GetValue();
        }
        int slotId = GetSlotIdFromSlotIndex(slotIndex);
        // The mask bit for the slot must be 1 for the slot to count as open.
        return ((slotMask >> slotId) & 1u) == 1u;
    }

    /// <summary>
    /// Maps a flat slot index to a slot id in which each land starts at a multiple of 32. Index 5
    /// gives 5, index 20 gives 32 + 2 = 34, and index 30 gives 64 + 3 = 67. Index 45 or above gives
    /// -1.
    /// </summary>
    public int GetSlotIdFromSlotIndex(int index)
    {
        if (index < 18)
        {
            return index;
        }
        if (index < 27)
        {
            return 32 + index - 18;
        }
        if (index < 36)
        {
            return 64 + index - 27;
        }
        if (index < 45)
        {
            return 96 + index - 36;
        }
        return -1;
    }

    /// <summary>
    /// Reverses GetSlotIdFromSlotIndex for the ids that function produces: id 67 gives 27 + 3 = 30.
    /// Ids 18–31, which the forward mapping never produces, come back unchanged, and ids of 128 or
    /// more give -1.
    /// </summary>
    public int GetSlotIndexBySlotID(int id)
    {
        if (id < 32)
        {
            return id;
        }
        if (id < 64)
        {
            return 18 + id - 32;
        }
        if (id < 96)
        {
            return 27 + id - 64;
        }
        if (id < 128)
        {
            return 36 + id - 96;
        }
        return -1;
    }

    public void AddLandInfo(LandInfo newInfo)
    {
        // Appends to the list that SetLandInfo stored, so the new land takes the next ground
        // index.
        MyLandInfo.Add(newInfo);
    }

    public byte MyLandID
    {
        get { return myLandID; }
    }

    /// <summary>
    /// Setting true starts a one-second black-screen countdown that Update waits on before
    /// switching views. Setting false does not clear a countdown already running. The value is also
    /// copied into flagInBattle.
    /// </summary>
    public bool IsShowDefHomeLand
    {
        set
        {
            isShowDefHomeLand = value;
            if (isShowDefHomeLand)
            {
                blackScreenTime = 1f;
            }
            flagInBattle = value;
        }
    }

    public float BlackScreenTime
    {
        get { return blackScreenTime; }
    }

    public HomelandViewerType NextViewerType
    {
        get { return nextViewerType; }
    }

    /// <summary>
    /// Stores the viewer type for later reads through NextViewerType;
    /// GameHomeland.CurrentViewerType is not changed here.
    /// </summary>
    public void SetNextViewerType(HomelandViewerType tp)
    {
        nextViewerType = tp;
    }

    /// <summary>
    /// Runs once when the component starts. The ItemPacket events are static, so every subscription
    /// here is paired with an unsubscription in OnDestroy; without that, the events would keep
    /// calling a destroyed component.
    /// </summary>
    private void Start()
    {
        NeedUpdateMyArmyInfo = true;
        groundOpenState = 0;
        flagUpdateResource = false;
        FlagReqCustomData = false;
        flagNowEngaged = false;
        // The homeland view starts as the owner's own view.
        GameHomeland.CurrentViewerType = HomelandViewerType.Owner;
        isAllSrvDefArmyInfoRecieved = false;
        MyBHSwitchInfo = new BarrackHouseSwitchInfo(0, 0);
        ItemPacket.OnPktInitHandle += OnItemPacketInited;
        ItemPacket.OnPktReady += OnItemPacketReady;
        ItemPacket.OnPktInsertItem += OnItemInsert;
        ItemPacket.OnPktRemoveItem += OnItemRemove;
        ItemPacket.OnPktUpdateItem += OnItemUpdate;
        // Creates the four buff timestamps before AllInfoReset calls ResetCharBuff, so the reset
        // has entries to zero.
        InitCharBuffStatusMap();
        // Builds the instance-to-level map once. It uses Dictionary.Add, so building it a second
        // time on the same component would throw on the first repeated id.
        InitInstanceLevelDataMap();
        AllInfoReset();
    }

    private void OnDestroy()
    {
        ItemPacket.OnPktInitHandle -= OnItemPacketInited;
        ItemPacket.OnPktReady -= OnItemPacketReady;
        ItemPacket.OnPktInsertItem -= OnItemInsert;
        ItemPacket.OnPktRemoveItem -= OnItemRemove;
        ItemPacket.OnPktUpdateItem -= OnItemUpdate;
    }

    /// <summary>
    /// Returns the player state to its logged-out defaults. Most collections are replaced with new
    /// instances rather than cleared, so lists handed out earlier keep their old contents. It also
    /// resets shop, guide, script, quest, achievement and activity singletons. The VIP level,
    /// colony data, alliance data, recruit pools and PresentDataFromServ are not touched here.
    /// </summary>
    public void AllInfoReset()
    {
        IsEnterHomeland = false;
        isBeingAttack = false;
        BeingAtkOverTime = 0;
        BegingAtkOver = false;
        ShopDlgCtrl.ResetMallInfo();
        HaveSpendDiamond = false;
        HavePurchase = false;
        MyMallInfoList = new Dictionary<int , Dictionary<int, MallInfoSite>>();
        CastleLv = 0;
        MyMaxPop = 0;
        CurrentPopulation = 0;
        CombinedBarrackLevel = 0;
        BuyItemRetrun = false;
        BuyItemFail = false;
        MyResources = new UserResources();

        // Shared static buffers, so this also resets what any other instance would see.
        tempBuildStatusStorage = new List<byte>();
        tempUnitStatusStorage = new List<byte>();
        tempGuildStateStorage = new List<byte>();
        tempDefenceStatusSotrage = new List<byte>();
        tempProudceBuilidng_StatusStorage = new List<byte>();

        FuncProudceBuildingStateDic = new Dictionary<int, NewUnitInfo>();
        FuncUnitReadStateDic = new Dictionary<int, NewUnitInfo>();
        FuncBuilding_ReadStateDic = new Dictionary<int, BuildingLvUpInfo>();
        FuncGuideDlgStateDic = new Dictionary<int, List<int>>();
        FuncDefenceStateDic = new Dictionary<int, List<int>>();
        TittleNum = 0;
        newHeroIndex = 0;
        MyWinTime = 0;
        BlackMarketItemFromSrv = new List<BlackMarketItem>();

        // With no lands, GetSlotOpenState throws for indexes below 18 until SetLandInfo supplies
        // land data.
        MyLandInfo = new List<LandInfo>();
        campainRewordInfoList = new List<RewardContentInfo>();

        AttackUnitPopulationMaxNum = 0;
        atkUnitDic = new Dictionary<ushort, AtkUnitTypeAndNum>();
        myHeroAllInfoDict = new Dictionary<ushort, HeroAllInfo>();
        myHeroPosList = new List<ushort>();

        MyArmyInfo = new List<ArmyInfo>();
        MyArmyAdditionInfo = new List<ArmyInfo>();
        // A static on the army template controller, set to -1 here.
        ArmyTemplateGUICtrl.BarrackInstanceId = -1;
     
        defenceUnitDic = new Dictionary<ushort, DefUnitTypeAndNum>();
        DefenceUnitPopulationMaxNum = 0;
        DefenceHeroMaxNum = 0;
       
        LastUseCombatArmyTemplate = new List<ArmyInfo>();
        ServerAttackArmyInfo = new List<PlaceUnitMapInfo>();
        isLoadAttackArmyFromServer = false;
        ServerDefenceArmyInfoMainLand = new List<UnitDefendInfo>();
        isAllSrvDefArmyInfoRecieved = false;
        AllServerDefenceArmyInfo = new List<LandDefendInfo>();
        ServerDefenceHeroInfo = new List<Hero>();
        DefenceHeroListWithAdditionInfo = new List<HeroAllInfo>();

        newLandBuildInfo = new List<BuildingInfo>();
        flagOpenNewLand = false;
        TryUpdateMyBuildInfo = false;
        NeedUpdateMyBuildInfo = false;
        Recv_UpdateHomelandInfo_Ack = false;
        newMailNum = 0;
        buildCountList = new Dictionary<BuildingDetailType_Enum, int>();
        MyBuildInfo = new List<BuildingInfo>();
        MailDlgCtrl.NewAtkMailList = new List<MailInfo>();
        MailInfoList = new Dictionary<byte, List<MailInfo>>();
        MailBriefInfoList = new List<MailBoxBriefItem>();
        // Six mail boxes indexed by the mail type byte. UpdateMailInfo indexes this array
        // directly, so mail types must be below 6.
        mMailInfoDic = new List<MailInfo>[6];
        for (byte index = 0; index < 6; ++index)
        {
            mMailInfoDic[index] = new List<MailInfo>();
        }
        RoleInstanceInfoList = new List<RoleInstanceInfo>();
        // Reallocated with zeros, so every storage cap is 0 until RecalcCastleLevel or
        // AddNewBuilding sets it again. Until then, GainRes1 and GainRes2 clamp every gain down to
        // 0.
        gCastleData = new int[(int)CastleData.TotalDataCount];
        // Clears only PresentDataHolder; PresentDataFromServ keeps its entries.
        ResetPresentInfo();
        Guide_Controller.ResetGuideData();
        QScriptExecuter.Instance.Reset();
        // Each stamina field gets its own UserStamina object.
        PvpStamina = new UserStamina();
        PveStamina = new UserStamina();
        HasLoadCustomState = false;
        LocalDataChange = false;
        LoadNewGiftData = false;
        LoadGiftZero = false;
        GameAttack.battleType = BattleType.None;
        LastMatchCost = 0;
        IsMatchSameEnemyAgain = false;
        IsArenaMatchAgain = false;
        GetAchievementController().ResetData();
        GetQuestController().ResetData();
        JokerConfig.ActivityControl.GetInstance().ResetData();
        ResetCharBuff();
        // After this reset, the next role-instance update in Update captures the starting instance
        // level again.
        ResetStartLv();
    }

    /// <summary>
    /// Stores the land list and copies the homeland snapshot into MyScore, MyResources and
    /// AchievementIconId. The shield's absolute end time is turned into seconds remaining.
    /// </summary>
    public void InitUserHomelandInfo(HomelandInfo homelandInfo, List<LandInfo> landInfoList)
    {
        SetLandInfo(landInfoList);
    
        MyScore = (int)homelandInfo.score.GetValue();
        MyResources.Diamond = (uint)homelandInfo.diamond.GetValue();
        MyResources.Res1 = homelandInfo.res1Num.GetValue();
        MyResources.Res2 = homelandInfo.res2Num.GetValue();
        MyResources.Wine = homelandInfo.wineNum.GetValue();
        AchievementIconId = (int)homelandInfo.achievementIconID.GetValue();
        
        int endTime = (int)homelandInfo.shieldInvalidTime.GetValue();
        // With an end time of 1000 and a server time of 940, 60 seconds remain. An end time of 0,
        // or one already past, leaves shieldTime at 0.
        int leftSecond = endTime - GameManager.TimeMgr.GetNowTimeBaseOnServer();

        if (endTime > 0 && leftSecond > 0)
        {
            MyResources.shieldTime = leftSecond;
        }
        else
        {
            MyResources.shieldTime = 0;
        }
    }
    // groudIndex must < MyLandInfo.Count
    public bool GetSlotState(int groundIndex, int slotIndex)
    {
        uint groundStatus = MyLandInfo[groundIndex].slotInfoMask.GetValue();
        return true;
    }


    /// <summary>
    /// Runs every frame. It polls the flags that other code sets, clears each flag before acting on
    /// it so the action runs once, and queues homeland actions or refreshes. Some work is delayed:
    /// the homeland rebuild and the switch to the attacker view wait until the black-screen
    /// countdown reaches 0.5 s or less.
    /// </summary>
    void Update()
    {
        // Compares the whole seconds of the previous and current frame times. For example, 2.98 →
        // 3.01 floors to 2 < 3, so flagSecPassed is true for that frame.
        if (Mathf.FloorToInt(Time.realtimeSinceStartup - Time.deltaTime) < Mathf.FloorToInt(Time.realtimeSinceStartup))
        {
            flagSecPassed = true;
        }
        else
        {
            flagSecPassed = false;
        }
        if (NewHeroComeIn)
        {
            // While newHeroIndex is 0 or below, NewHeroComeIn stays set and the check runs again
            // next frame.
            if (newHeroIndex > 0)
            {
                NewHeroComeIn = false;
               
                // The hero id is appended to the new-unit list under key 14 of the
                // produce-building read state, creating the entry if needed. The edited entry is
                // written back afterwards, so the change holds whether NewUnitInfo is a class or a
                // struct.
                if (FuncProudceBuildingStateDic.ContainsKey(14))
                {
                    NewUnitInfo tempNew = FuncProudceBuildingStateDic[14];

                    tempNew.NewUnitIdList.Add(newHeroIndex);
                    tempNew.FlagRefresh = true;
                    FuncProudceBuildingStateDic[14] = tempNew;
                }
                else
                {
                    NewUnitInfo newInit = NewUnitInfo.newInit();
                    newInit.FlagRefresh = true;
                    newInit.NewUnitIdList.Add(newHeroIndex);
                    FuncProudceBuildingStateDic.Add(14, newInit);
                }
                // Marks local read state as changed so that it can be saved.
                LocalDataChange = true;
            }
        }

        JokerConfig.ActivityControl.GetInstance().Refresh();
        if (BuyItemRetrun)
        {
            BuyItemRetrun = false;
            ShopDlgCtrl.UpdateItemInfoAfterBought();
        }
        if (BuyItemFail)
        {
            BuyItemFail = false;
            // The buy-fail window is queued as a homeland action with no delay.
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.ShowBuyFailWnd), 0f));
        }
        if (UpdateRankListData)
        {
            UpdateRankListData = false;
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.RefreshRankGroupItemList), 0f));
        }
        if (UpdateUserListData)
        {
            // This flag is only cleared; nothing else happens for it here.
            UpdateUserListData = false;
        }
        if (LoadGiftZero)
        {
            LoadGiftZero = false;
            // A pending gift reset clears the gift read-state list.
            ResetNewGiftClient();
        }

        if (UpdateAchieveItem)
        {
            UpdateAchieveItem = false;
            HomelandUIMnger.RefreshAchievementList();
        }

        if (needUpdateRoleInstanceInfo)
        {
            needUpdateRoleInstanceInfo = false;
            // Progress is recomputed first, so the start level captured below uses the fresh
            // value.
            ReCalculateMaxProgress();

            // The start level is captured only once after each ResetStartLv, from the level
            // reached at that moment.
            if (!HasInitedStartLv())
            {
                MarkStartLvInited();
                SetStartLv(GetInstanceLevelSoFar());
            }

            // The world map is told about the update only while it is the active state and its
            // controller exists.
            if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null)
            {
                GameWorldmap.gCtl.OnRoleInstanceInfoUpdate();
            }

            waitUpdateRoleInstanceInfo = false;
        }

        // These three flags are only cleared here. Code that sets one must expect it to stay true
        // only until this component's next Update.
        if (HavePurchase)
        {
            HavePurchase = false;
        }

        if (HaveSpendDiamond)
        {
            HaveSpendDiamond = false;
        }

        if (NeedUpdateMyArmyInfo)
        {
            NeedUpdateMyArmyInfo = false;
        }

        if (blackScreenTime > 0f)
        {
            // May go below 0; the checks below use <= 0.5, so a negative value counts as expired.
            blackScreenTime -= Time.deltaTime;
        }

        if (flagUpdateResource)
        {
            flagUpdateResource = false;
            // Copies MyResources into gCastleData by casting uint to int, so that HaveMoney, the
            // Spend*WithCheck methods and GainDiamond read current amounts.
            gCastleData[(int)CastleData.Csti_Gold] = (int)MyResources.Res1;
            gCastleData[(int)CastleData.Csti_Stone] = (int)MyResources.Res2;
            gCastleData[(int)CastleData.Csti_Diamond] = (int)MyResources.Diamond;
            gCastleData[(int)CastleData.Csti_Wine] = (int)MyResources.Wine;

            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateResourceNums), 0f));
        }

        // The owner's homeland is rebuilt only when the black screen is at or below 0.5 s, the
        // homeland controller exists, and the owner is viewing. Until then, NeedUpdateMyBuildInfo
        // stays set and the check repeats each frame.
        if (NeedUpdateMyBuildInfo && blackScreenTime <= 0.5f && GameHomeland.gCtl != null && GameHomeland.CurrentViewerType == HomelandViewerType.Owner)
        {
            groundOpenState = 0;
            NeedUpdateMyBuildInfo = false;
            TryUpdateMyBuildInfo = false;
            UpdateHomeland();
            GameHomeland.gCtl.AddAction(new HomelandAction(HomelandUIMnger.PeekCmd(HomelandActCode.UpdateHomeland), 0f));
        }

        // While an attacker or viewer is looking, a pending rebuild of the player's own homeland
        // is dropped, not delayed.
        if (NeedUpdateMyBuildInfo)
        {
            if (GameHomeland.CurrentViewerType == HomelandViewerType.Attacker ||
                GameHomeland.CurrentViewerType == HomelandViewerType.Viewer)
            {
                TryUpdateMyBuildInfo = false;
                NeedUpdateMyBuildInfo = false;
            }
        }

        if (GameHomeland.CurrentViewerType == HomelandViewerType.Attacker ||
            GameHomeland.CurrentViewerType == HomelandViewerType.Viewer)
        {
            // While someone else's homeland is shown, this sets TryUpdateMyBuildInfo every frame
            // as long as DefBuildingBInfo is not null.
            if (DefBuildingBInfo != null)
            {
                TryUpdateMyBuildInfo = true;
            }
        }
    
        
        // The switch to the attacker view happens once per IsShowDefHomeLand = true, after the
        // black screen has mostly elapsed, and only in attacker or viewer mode.
        if (isShowDefHomeLand && blackScreenTime <= 0.5f && (GameHomeland.CurrentViewerType == HomelandViewerType.Attacker ||
                                                             GameHomeland.CurrentViewerType == HomelandViewerType.Viewer))
        {  
            if (GameHomeland.gCtl != null)
            {
                GameHomeland.gCtl.SetViewAttacker();
            }
            isShowDefHomeLand = false;
        }

        // The flag is cleared whenever the homeland controller exists, even outside the homeland
        // state, in which case the new ground is not opened.
        if (flagOpenNewLand && GameHomeland.gCtl != null)
        {
            flagOpenNewLand = false;
            if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand)
            {
                GameHomeland.gCtl.OpenNewGround();
            }
        }

        // Runs the colony expiry check every frame.
        UpdateColonyData();
    }

    /// <summary>
    /// Rebuilds atkUnitDic from the infantry barracks table. Every level row at or below
    /// barrackLevel adds its units, and each unit takes that row's maximum for simultaneous
    /// recruits. Each unit id may appear in only one qualifying row, because Dictionary.Add throws
    /// on a repeat.
    /// </summary>
    public void GetAtkUnitInfo(int barrackLevel)
    {
        atkUnitDic = new Dictionary<ushort, AtkUnitTypeAndNum>();
        AtkUnitBuildInfoC atkUnitBuildInfoC = AtkUnitBuildInfoC_Reader.getInstance().getInfo((int)BuildingDetailType_Enum.BuildingDType_InfantryBar);
        if (atkUnitBuildInfoC != null)
        {
            for (int i = 0; i < atkUnitBuildInfoC.atkUnitBuildLvInfo.Count; i++)
            {
                AtkUnitBuildLvInfoC lvinfo = atkUnitBuildInfoC.atkUnitBuildLvInfo[i];
                if (lvinfo != null)
                {
                    byte level = lvinfo.id.GetValue();
                    if (level <= barrackLevel)
                    {
                        for (int j = 0; j < lvinfo.productUnitIDList.Count; j++)
                        {
                            AtkUnitTypeAndNum atkUnit = new AtkUnitTypeAndNum();
                            atkUnit.UnitTypeIndex = lvinfo.productUnitIDList[j].id.GetValue();
                            atkUnit.RecruitMaxNumAtSameTime = lvinfo.atkUnitMaxNum.GetValue();
                            atkUnitDic.Add(atkUnit.UnitTypeIndex, atkUnit);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects recruitable attack units for CombinedBarrackLevel, then the units from the defence
    /// and trap technology buildings when the player has one built. Ids found in more than one
    /// source are listed more than once.
    /// </summary>
    public List<ushort> GetAllAvailableDefendUnits()
    {
        List<ushort> unitList = new List<ushort>();

        List<UnitIndexStructC> atkUnitList = BuildingInfoSpot.GetRecruitableAtkUnitList(CombinedBarrackLevel);
        foreach (UnitIndexStructC item in atkUnitList)
        {
            unitList.Add(item.id.GetValue());
        }

        int defcTechLv = GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_DefenceTechnology);
        if (defcTechLv > 0)
        {
            List<ScienceBuildUpgradeUnitInfoC> defcTechUnits =
                BuildingInfoSpot.GetScienceBuildUnitList(BuildingDetailType_Enum.BuildingDType_DefenceTechnology,
                    defcTechLv);
            foreach (ScienceBuildUpgradeUnitInfoC item in defcTechUnits)
            {
                unitList.Add(item.id.GetValue());
            }
        }

        int trapTechLv = GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_TrapTechnology);
        if (trapTechLv > 0)
        {
            List<ScienceBuildUpgradeUnitInfoC> trapTechUnits = BuildingInfoSpot.GetScienceBuildUnitList(BuildingDetailType_Enum.BuildingDType_TrapTechnology, trapTechLv);
            foreach (ScienceBuildUpgradeUnitInfoC item in trapTechUnits)
            {
                unitList.Add(item.id.GetValue());
            }
        }

        return unitList;
    }

    /// <summary>
    /// An ascending comparer on unitIndex for List.Sort. A null argument compares equal to
    /// anything, which leaves the position of null entries undefined.
    /// </summary>
    public static int CompareArmyInfo(ArmyInfo u1, ArmyInfo u2)
    {
        if (u1 == null || u2 == null)
        {
            return 0;
        }
        ushort id1 = u1.unitIndex.GetValue();
        ushort id2 = u2.unitIndex.GetValue();
        if (id1 == id2)
        {
            return 0;
        }
        else if (id1 > id2)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Adds each recruitable unit not yet in MyArmyInfo with its stock count; the units already in
    /// the army keep their count (the soldiers recruited since, AddNewUnit).
    /// </summary>
    public void UpdateMyArmyInfo()
    {
        // BuildingInfoSpot recalculates this list (see OnBarrackBuiltOrUpgraded) before this
        // method is called.
        List<UnitIndexStructC> atkUnitList = BuildingInfoSpot.RecruitableAtkUnits;
        foreach (UnitIndexStructC item in atkUnitList)
        {
            ushort unitIndex = item.id.GetValue();
            // A linear search per recruitable unit, so the cost grows with both list sizes.
            ArmyInfo info = MyArmyInfo.Find(s => s.unitIndex.GetValue() == unitIndex);
            if (info == null)
            {
                ArmyInfo newInfo = new ArmyInfo();
                newInfo.unitIndex.SetValue(unitIndex);
                newInfo.num.SetValue(item.StockCount.GetValue());
                MyArmyInfo.Add(newInfo);
            }
        }
    }

    /// <summary>
    /// The recruited units join the army; a type not in it yet gets its entry.
    /// </summary>
    public void AddNewUnit(ushort unitIndex, ushort num)
    {
        ArmyInfo army = MyArmyInfo.Find(s => s.unitIndex.GetValue() == unitIndex);
        if (army == null)
        {
            army = new ArmyInfo();
            army.unitIndex.SetValue(unitIndex);
            MyArmyInfo.Add(army);
        }
        // The sum is cast to ushort, so a count above 65535 wraps around.
        army.num.SetValue((ushort)(army.num.GetValue() + num));
    }

    /// <summary>
    /// Returns fresh ArmyInfo objects with the same index and count, so callers can change them
    /// without touching MyArmyInfo.
    /// </summary>
    public List<ArmyInfo> GetOwnedArmyInfo()
    {
        List<ArmyInfo> armyInfo = new List<ArmyInfo>();
        foreach (ArmyInfo item in MyArmyInfo)
        {
            ArmyInfo infoItem = new ArmyInfo();
            infoItem.unitIndex.SetValue(item.unitIndex.GetValue());
            infoItem.num.SetValue(item.num.GetValue());
            armyInfo.Add(infoItem);
        }
        return armyInfo;
    }

    public ushort GetUnitCount(int unitId)
    {
        // The id is cast to ushort before matching. A type not in the army reports 0.
        ArmyInfo army = MyArmyInfo.Find(s => s.unitIndex.GetValue() == (ushort)unitId);
        if (army == null)
        {
            return 0;
        }
        else
        {
            return army.num.GetValue();
        }
    }
    /// <summary>
    /// Takes one unit of the type from the army, as one is sent away (an ally's request).
    /// </summary>
    public void RemoveArmyUnit(int unitId)
    {
        ArmyInfo army = MyArmyInfo.Find(s => s.unitIndex.GetValue() == (ushort)unitId);
        // A count already at 0 is left as it is and does not go negative.
        if (army != null && army.num.GetValue() > 0)
        {
            army.num.SetValue((ushort)(army.num.GetValue() - 1));
        }
    }

    public void SetEvolvingHeroIndex(ushort heroIndex)
    {
        mEvolvingHeroIndex = heroIndex;
    }

    public ushort GetEvolvingHeroIndex()
    {
        return mEvolvingHeroIndex;
    }

    /// <summary>
    /// If the evolving hero is not in the dictionary, getHeroAllInfoByUnitIndex hands back a new
    /// empty HeroAllInfo, not null, so callers receive an empty object.
    /// </summary>
    public HeroAllInfo GetEvolvingHeroAllInfo()
    {
        HeroAllInfo evolvingHero = null;
        bool success = getHeroAllInfoByUnitIndex(mEvolvingHeroIndex, out evolvingHero);
        return evolvingHero;
    }

    public bool HasEvolvingHero
    {
        get { return mEvolvingHeroIndex != 0; }
    }

    /// <summary>
    /// Bundles the three arguments because a coroutine started by name can take only one parameter.
    /// </summary>
    private struct EvolveCompleteCoroutineParam
    {
        public ushort heroIndex;
        public int timeLeft;
        public uint tavernID;
        public EvolveCompleteCoroutineParam(uint tavernID, ushort heroIndex, int timeLeft)
        {
            this.tavernID = tavernID;
            this.heroIndex = heroIndex;
            this.timeLeft = timeLeft;
        }
    }

    public void SetEvolveCompleteCoroutine(uint tavernID, ushort heroIndex, int timeLeft)
    {
        // Stopping by the same name cancels a countdown started earlier by this method, so only
        // one evolve completion is pending and each call restarts the wait.
        base.StopCoroutine("SendCompleteHeroEvolve");
        EvolveCompleteCoroutineParam param = new EvolveCompleteCoroutineParam(tavernID, heroIndex, timeLeft);
        base.StartCoroutine("SendCompleteHeroEvolve", param);
    }

    private IEnumerator SendCompleteHeroEvolve(EvolveCompleteCoroutineParam param)
    {
        // timeLeft is in seconds. Unity stops the coroutine if this component is destroyed or its
        // object deactivated, and the completion is then never sent.
        yield return new WaitForSeconds(param.timeLeft);
        Message.Message_Hero.SendCompleteHeroEvolve(param.tavernID, param.heroIndex);
    }

    /// <summary>
    /// Gives each hero a position equal to the rank of its unit index in ascending order. Heroes
    /// 305, 102 and 210 give the list [102, 210, 305] and positions 0, 1 and 2. Hero positions go
    /// stale after heroes are added or removed until this runs again.
    /// </summary>
    public void resetHeroPos()
    {
        myHeroPosList.Clear();
        foreach (KeyValuePair<ushort, HeroAllInfo> el in myHeroAllInfoDict)
        {
            myHeroPosList.Add(el.Value.serverHeroInfo.unitIndex.GetValue());
        }
        myHeroPosList.Sort();
        for (int i = 0; i != myHeroPosList.Count; ++i)
        {
            myHeroAllInfoDict[myHeroPosList[i]].pos = i;
        }
    }
    public int getHeroCount()
    {
        return myHeroAllInfoDict.Count;
    }

    public IEnumerable<HeroAllInfo> MyHeroAllInfos
    {
        get { return myHeroAllInfoDict.Values; }
    }

    /// <summary>
    /// -1 when no hero has this unit index.
    /// </summary>
    public int GetHeroPosByUnitIndex(ushort unitIndex)
    {
        HeroAllInfo heroInfo;
        if (myHeroAllInfoDict.TryGetValue(unitIndex, out heroInfo))
        {
            return heroInfo.pos;
        }
        return -1;
    }

    /// <summary>
    /// Out-of-range positions log an error and return 0. pos must not be negative, because the
    /// Count check alone lets -1 reach the indexer, which throws.
    /// </summary>
    public ushort GetHeroUnitIndexByPos(int pos)
    {
        if (myHeroPosList.Count > pos)
        {
            return myHeroPosList[pos];
        }
        else
        {
            Debug.LogError(string.Format("out of bounds {0}", pos));
            return 0;
        }
    }

    /// <summary>
    /// Hands out the stored server record itself, so changes made by the caller show up in the
    /// dictionary.
    /// </summary>
    public bool getHeroInfoByUnitIndex(ushort unitIndex, out inch.dramevo.Hero info)
    {
        if (myHeroAllInfoDict.ContainsKey(unitIndex))
        {
            info = myHeroAllInfoDict[unitIndex].serverHeroInfo;
            return true;
        }
        info = null;
        return false;
    }

    public bool getHeroAllInfoByPos(int pos, out HeroAllInfo allInfo)
    {
        if (myHeroPosList.Count > pos && myHeroAllInfoDict.ContainsKey(myHeroPosList[pos]))
        {
            allInfo = myHeroAllInfoDict[myHeroPosList[pos]];
            return true;
        }
        allInfo = null;
        return false;
    }

    /// <summary>
    /// Returns the stored hero when found. When not found and isNew is true, it builds a default
    /// level-1 hero from the tables through CreateHeroInfo and returns true, without adding it to
    /// the dictionary. Otherwise it returns false with a new empty HeroAllInfo in allInfo, not
    /// null.
    /// </summary>
    public bool getHeroAllInfoByUnitIndex(ushort unitIndex, out HeroAllInfo allInfo, bool isNew = false)
    {
        if (myHeroAllInfoDict.ContainsKey(unitIndex))
        {
            allInfo = myHeroAllInfoDict[unitIndex];
            return true;
        }

        allInfo = new HeroAllInfo();
        if (isNew)
        {
            CreateHeroInfo(ref allInfo, unitIndex);
            return true;
        }

        return false;
    }

    public Hero GetHeroInfoByInstanceID(uint instanceId)
    {
        // A linear search over all heroes, since the dictionary is keyed by unit index and not by
        // instance id.
        foreach (HeroAllInfo item in myHeroAllInfoDict.Values)
        {
            if (item.serverHeroInfo.heroInstanceId.GetValue() == instanceId)
            {
                return item.serverHeroInfo;
            }
        }
        return null;
    }

    public HeroAllInfo GetHeroAllInfoByInstanceID(uint instanceId)
    {
        foreach (HeroAllInfo item in myHeroAllInfoDict.Values)
        {
            if (item.serverHeroInfo.heroInstanceId.GetValue() == instanceId)
            {
                return item;
            }
        }
        return null;
    }

    public bool getHeroAllInfoByInstanceID(uint instanceId, out HeroAllInfo allInfo)
    {
        foreach (HeroAllInfo item in myHeroAllInfoDict.Values)
        {
            if (item.serverHeroInfo.heroInstanceId.GetValue() == instanceId)
            {
                allInfo = item;
                return true;
            }
        }
        allInfo = null;
        return false;
    }

    /// <summary>
    /// Returns 0 and logs an error when either the hero or the gift is missing. TryGetValue also
    /// sets ret to 0 when the lookup fails.
    /// </summary>
    public int GetHeroGiftLevleByUnitIndexAndGiftID(ushort unitIndex, ushort giftID)
    {
        byte ret = 0;
        if (myHeroAllInfoDict.ContainsKey(unitIndex))
        {
            Dictionary<ushort, byte> giftDict = myHeroAllInfoDict[unitIndex].skillData.giftDict;
            if (giftDict == null || !giftDict.TryGetValue(giftID, out ret))
            {
                Debug.LogError(string.Format("no such giftID:{0}", giftID));
            }

        }
        else
        {
            Debug.LogError(string.Format("no such unitIndex:{0}", unitIndex));
        }
        return ret;
    }

    public bool GetHeroInstanceIdByUnitIndex(ushort unitIndex, out uint instanceId)
    {
        if (myHeroAllInfoDict.ContainsKey(unitIndex))
        {
            instanceId = myHeroAllInfoDict[unitIndex].serverHeroInfo.heroInstanceId.GetValue();
            return true;
        }
        instanceId = 0;
        return false;
    }

    /// <summary>
    /// Logs an error and returns false with unitIndex 0 when no hero has the instance id.
    /// </summary>
    public bool GetHeroUnitIndexByInstanceId(uint instanceId, out ushort unitIndex)
    {
        foreach (HeroAllInfo item in myHeroAllInfoDict.Values)
        {
            if (item.serverHeroInfo.heroInstanceId.GetValue() == instanceId)
            {
                unitIndex = item.serverHeroInfo.unitIndex.GetValue();
                return true;
            }
        }
        Debug.LogError(string.Format("GetHeroUnitIndexByInstanceId {0}", instanceId));
        unitIndex = 0;
        return false;
    }

    /// <summary>
    /// Uses a strict comparison, so among heroes with equal enhance times the first one met in
    /// dictionary order wins. Returns -1 when there are no heroes.
    /// </summary>
    public int getMaxEnhanceTimeHeroPos()
    {
        int maxCount = -1;
        int maxPos = -1;
        foreach (KeyValuePair<ushort, HeroAllInfo> el in myHeroAllInfoDict)
        {
            if (el.Value.serverHeroInfo.enhanceTime.GetValue() > maxCount)
            {
                maxCount = el.Value.serverHeroInfo.enhanceTime.GetValue();
                maxPos = el.Value.pos;
            }
        }
        return maxPos;
    }

    /// <summary>
    /// Finds the stored hero by instance id. If the unit index changed, the hero is re-keyed and
    /// rebuilt from the new record. Otherwise the stored entry is refreshed in place. An unknown
    /// instance id is added as a new hero and recorded as new with the status manager. Positions
    /// are always recomputed at the end.
    /// </summary>
    public void updateHeroInfo(Hero info)
    {
        bool isNewHero = true;
        foreach (KeyValuePair<ushort, HeroAllInfo> el in myHeroAllInfoDict)
        {
            if (el.Value.serverHeroInfo.heroInstanceId.GetValue() == info.heroInstanceId.GetValue())
            {
                isNewHero = false;
                ushort oldUnitIndex = el.Value.serverHeroInfo.unitIndex.GetValue();
                
                if (oldUnitIndex != info.unitIndex.GetValue())
                {
                    // The position slot is renamed only if it still holds the old index;
                    // resetHeroPos below rebuilds the whole list in any case.
                    if (myHeroPosList[el.Value.pos] == oldUnitIndex)
                    {
                        myHeroPosList[el.Value.pos] = info.unitIndex.GetValue();
                    }
                    // Changing the dictionary inside its own foreach is allowed here only because
                    // the break right after stops the enumerator from advancing.
                    myHeroAllInfoDict.Remove(oldUnitIndex);
                    HeroAllInfo addInfo = new HeroAllInfo();
                    UpdateHeroAllInfo(ref addInfo, info, false);
                    myHeroAllInfoDict.Add(info.unitIndex.GetValue(), addInfo);
                }
                else
                {
                    // HeroAllInfo is a reference type (it is assigned null elsewhere), so updating
                    // this object also updates the dictionary entry.
                    HeroAllInfo addInfo = myHeroAllInfoDict[oldUnitIndex];
                    bool needPopUp = false;
                    if (info.unitLevel.GetValue() != addInfo.serverHeroInfo.unitLevel.GetValue())
                    {
                        needPopUp = true;
                    }
                    UpdateHeroAllInfo(ref addInfo, info);
                }
                break;
            }
        }
        // A new hero is added and marked new, its item packet is requested, and its new-status
        // entry is pushed and saved to the server.
        if (isNewHero)
        {
            NewStatusMgr tmpNStatus = NewStatusMgr.GetInstance();

            updateNewHeroInfo(info);
            tmpNStatus.PushNewStatus(CustomDataTypeEnum.CDTE_HERO_NEW, info.unitIndex.GetValue());
            tmpNStatus.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_HERO_NEW);
        }
        resetHeroPos();
    }

    /// <summary>
    /// Adds a hero that must not be in the dictionary yet, because Add throws on a repeated unit
    /// index. With getPacket false, the item packet request is skipped.
    /// </summary>
    public void updateNewHeroInfo(Hero info, bool getPacket = true)
    {
        HeroAllInfo addInfo = new HeroAllInfo();
        UpdateHeroAllInfo(ref addInfo, info, false);
        addInfo.isNewHero = true;
        myHeroAllInfoDict.Add(info.unitIndex.GetValue(), addInfo);
        if (getPacket)
        {
            Message.Message_Item.SendListItemPacket(ItemPacketType.IPT_HERO, info.heroInstanceId.GetValue());
        }
    }

    /// <summary>
    /// Replaces the whole hero set, requests every hero's item packet, and then recomputes
    /// positions.
    /// </summary>
    public void updateHeroInfo(List<Hero> infoList)
    {
        myHeroAllInfoDict.Clear();
        foreach (Hero info in infoList)
        {
            HeroAllInfo addInfo = new HeroAllInfo();
            UpdateHeroAllInfo(ref addInfo, info, false);
            myHeroAllInfoDict.Add(info.unitIndex.GetValue(), addInfo);
            Message.Message_Item.SendListItemPacket(ItemPacketType.IPT_HERO, info.heroInstanceId.GetValue());
        }
        resetHeroPos();
    }

    /// <summary>
    /// Fills addInfo from a deep copy of the server record and the static tables: extension, base
    /// type, evolve data, experience within the current level, and skill gift levels.
    /// </summary>
    public void UpdateHeroAllInfo(ref HeroAllInfo addInfo, Hero heroSInfo, bool isAddEquipmentInfo = true)
    {
        addInfo.serverHeroInfo = heroSInfo.DeepClone();
        ushort unitIndex = heroSInfo.unitIndex.GetValue();
        ushort unitLevel = heroSInfo.unitLevel.GetValue();

        // 角色扩展表数据
        addInfo.exInfo = HeroExclusiveInfo_Reader.getInstance().getInfo(unitIndex);

        // 英雄类型表
        addInfo.baseInfoC = UnitBaseInfo_Reader.getInstance().getInfo(unitIndex);

        // Stage 4 and above count as fully evolved, and no evolve row is then looked up.
        bool hasReachMaxEvolveStage = hasReachMaxStage(addInfo.exInfo.evolveStage.GetValue());
        // 角色升阶属性变化表
        addInfo.evolveInfo = hasReachMaxEvolveStage ? null : HeroEvolveChangeInfo_Reader.getInstance().getInfo(unitIndex);

        if (!hasReachMaxEvolveStage && addInfo.evolveInfo == null)
        {
            Debug.LogError(addInfo.exInfo.evolveStage.GetValue());
            Debug.LogError(string.Format("no evolveInfo:{0}", unitIndex));
        }
        if (addInfo.exInfo == null)
        {
            Debug.LogError(string.Format("no exInfo:{0}", unitIndex));
        }
        if (addInfo.baseInfoC == null)
        {
            Debug.LogError(string.Format("no baseInfoC:{0}", unitIndex));
        }

        // 显示经验值
        addInfo.maxLevel = uint.Parse(GlobalInfo_Reader.getInstance().getInfo(1).Value.GetValue());
        uint nowAllExp = heroSInfo.experience.GetValue();
        addInfo.levelExp = nowAllExp;
        // Subtracts the cumulative experience of all earlier levels from the total. With a total
        // of 250 at level 3, where getAmount(2) is 200, levelExp is 50.
        addInfo.levelExp -= ExpInfoC_Reader.getAmount(unitLevel - 1);
        if (unitLevel != addInfo.maxLevel)
        {
            ExpInfoC nextLevelExp = ExpInfoC_Reader.getInstance().getInfo((int)unitLevel);
            if (nextLevelExp == null)
            {
                Debug.LogError("ExpInfoC_Reader no next level exp");
            }
            // The need of the current level's row is the size of the bar, so the ratio below is
            // the progress within this level.
            addInfo.levelExpMax = nextLevelExp.NeedExp.GetValue();

            addInfo.levelExpRatio = (float)addInfo.levelExp / (1f * addInfo.levelExpMax);

            addInfo.levelAllExpMax = 0;
            // Sums the NeedExp of rows 1 through unitLevel, which is the cumulative experience at
            // the end of this level.
            for (int i = 0; i != unitLevel; ++i)
            {
                ExpInfoC allExp = ExpInfoC_Reader.getInstance().getInfo(i + 1);
                addInfo.levelAllExpMax += allExp.NeedExp.GetValue();
            }
        }
        else
        {
            addInfo.levelExpMax = 0;
            addInfo.levelAllExpMax = 0;
        }

        // 技能表
        SkillInfoC_Reader skillInfoReader = SkillInfoC_Reader.getInstance();
        // The three skill rows come from the base type row. The gift list below is read from the
        // active skill, so that row must exist.
        addInfo.skillData.passSkillInfoC = skillInfoReader.getInfo(addInfo.baseInfoC.PassiveSkillId.GetValue());
        addInfo.skillData.nomlSkillInfoC = skillInfoReader.getInfo(addInfo.baseInfoC.normalSkillId.GetValue());
        addInfo.skillData.initSkillInfoC = skillInfoReader.getInfo(addInfo.baseInfoC.InitiativeSkillId.GetValue());

        if (addInfo.skillData.nomlSkillInfoC == null)
        {
            Debug.LogError(string.Format("no nomlSkillInfoC:{0}", unitIndex));
        }
        if (addInfo.skillData.initSkillInfoC == null)
        {
            Debug.LogError(string.Format("no initSkillInfoC:{0}", unitIndex));
        }

        List<GiftItem> giftItemsC = addInfo.skillData.initSkillInfoC.GiftList;
        addInfo.skillData.giftDict = new Dictionary<ushort, byte>();
        // Every gift that the active skill defines starts at level 0. The server's levels below
        // then overwrite these, and gifts known only to the server are added as well.
        for (int i = 0; i != giftItemsC.Count; ++i)
        {
            // 会覆盖服务端的状态
            addInfo.skillData.giftDict[giftItemsC[i].GiftID.GetValue()] = 0;
        }
        
        // 服务器技能情况
        foreach (GiftAttr item in heroSInfo.giftVec)
        {
            addInfo.skillData.giftDict[item.GiftID.GetValue()] = item.GiftLevel.GetValue();
        }
    }

    /// <summary>
    /// Builds a local hero that has not been obtained yet, for preview: instance id 0, level 1, and
    /// starting stars from the exchange table when an exchange id exists, otherwise 1. The table
    /// data is then filled in through UpdateHeroAllInfo.
    /// </summary>
    public void CreateHeroInfo(ref HeroAllInfo addInfo, ushort unitIndex)
    {
        // 角色扩展表数据
        HeroExclusiveInfo exInfo = HeroExclusiveInfo_Reader.getInstance().getInfo(unitIndex);
        if (exInfo == null)
        {
            Debug.LogError(string.Format("UpdateHeroAllInfo no such index of hero in table", unitIndex));
        }

        // 升级属性的变化数据
        HeroAttributeLvInfo attInfo = HeroAttributeInfo_Reader.getInstance().getInfo(unitIndex).lvInfos[1];

        // 休息室表
        HeroRestInfo restInfo = HeroRestInfo_Reader.getInstance().getInfo((int)1);

        Hero heroSInfo = new Hero();
        // 根据兑换表确定初始星级
        uint exchangeID = 0;
        // A unit without an exchange entry throws KeyNotFoundException. It is caught and leaves
        // exchangeID at 0, so the hero starts at 1 star.
        try
        {
            exchangeID = HeroExchangeInfo_Reader.getInstance().GetExchangeID(unitIndex);
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {

        }
        
        byte initialStarLevel = 1;
        if (exchangeID != 0)
        {
            HeroExchangeInfo exchangeInfo = HeroExchangeInfo_Reader.getInstance().getInfo((int)exchangeID);
            // The star level comes from the first gain detail of the exchange row.
            initialStarLevel = exchangeInfo.gain.gainDetails[0].body.hero.starLevel.GetValue();
        }

        // 服务端数据
        heroSInfo.heroInstanceId.SetValue(0);
        heroSInfo.unitIndex.SetValue(unitIndex);
        heroSInfo.unitLevel.SetValue(1);
        heroSInfo.starLevel.SetValue(initialStarLevel);
        BattleAttribute battleAtt = BattleAttributeUtils.GetHeroBaseAttributes(unitIndex, initialStarLevel, 1, 1);
        battleAtt.stun.SetValue(attInfo.stun.GetValue());
        battleAtt.antiStun.SetValue(attInfo.antiStun.GetValue());
        heroSInfo.battleAttribute = battleAtt;

        heroSInfo.experience.SetValue(0);
        // Enhance points start at the table maximum and enhanceTime at 0.
        heroSInfo.enhancePt.SetValue((byte)exInfo.enhanceMaxCount.GetValue());
        heroSInfo.enhanceTime.SetValue(0);
        heroSInfo.giftPt.SetValue(0);
        heroSInfo.giftVec = new List<GiftAttr>();
        heroSInfo.heroState.SetValue(0);
        heroSInfo.leadershipSkillVec = new List<LeadershipAttr>();
        heroSInfo.skillVec = new List<HeroSkillAttr>();
        LeadershipAttr leadershipAttr = new LeadershipAttr();
        leadershipAttr.skillID.SetValue(exInfo.leadershipSkillId.GetValue());
        leadershipAttr.skillLevel.SetValue(1);
        leadershipAttr.slotID.SetValue((byte)exInfo.leaderSoltID.GetValue());
        heroSInfo.leadershipSkillVec.Add(leadershipAttr);

        UpdateHeroAllInfo(ref addInfo, heroSInfo, false);
    }

    private List<TechnologyInfo> mMyTechnologyList = new List<TechnologyInfo>();

    /// <summary>
    /// The setter logs every entry of the new list before storing it.
    /// </summary>
    public List<TechnologyInfo> MyTechnologyList
    {
        get
        { return mMyTechnologyList; }
        set
        {
            foreach(var unit in value)
            {
                Debug.Log("tech in unitIndex : " + unit.unitIndex.GetValue() + " level : " + unit.unitLevel.GetValue());
            }
            if (value != null) mMyTechnologyList = value;
        }
    }

    private List<UnitSkillData> mUnitSkillData;
    /// <summary>
    /// Assigning null is ignored and the current list is kept.
    /// </summary>
    public List<UnitSkillData> UnitSkillData
    {
        get { return mUnitSkillData; }
        set { if (value != null) mUnitSkillData = value; }
    }

    public byte GetMyUnitLevel(ushort unitID)
    {
        // A unit with no technology record counts as level 1.
        TechnologyInfo techInfo = mMyTechnologyList.Find(s => s.unitIndex.GetValue() == unitID);
        if (techInfo==null)
        {
            return 1;
        }
        return  techInfo.unitLevel.GetValue();
    }

    public byte GetUnitSkillLevel(int unitID)
    {
        // mUnitSkillData starts null and must be set before this is called. A unit with no record
        // counts as skill level 1.
        UnitSkillData techInfo = mUnitSkillData.Find(s => s.unitIndex.GetValue() == unitID);
        if (techInfo == null)
        {
            return 1;
        }
        return techInfo.skillLevel.GetValue();
    }

    // 建筑类//
    public List<BuildingInfo> MyBuildInfo = new List<BuildingInfo>();
    /// <summary>
    /// Upgrade records for the player's buildings, stored next to MyBuildInfo.
    /// </summary>
    public List<BuildingUpgradeInfo> MyBuildUpgradeInfo = new List<BuildingUpgradeInfo>();
    /// <summary>
    /// Per-type build counts; AllInfoReset replaces the dictionary with an empty one.
    /// </summary>
    public Dictionary<BuildingDetailType_Enum, int> buildCountList = new Dictionary<BuildingDetailType_Enum, int>();
    /// <summary>
    /// Returns the last action time of the building with this id, or -1 when no building has it.
    /// </summary>
    public int GetBarrackLastActionTime(uint id)
    {
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].id.GetValue() == id)
            {
                return (int)MyBuildInfo[i].lastActionTime.GetValue();
            }
        }
        return -1;
    }

    bool flagFirstGetBuildInfo = false;
    public bool FlagFirstGetBuildInfo
    {
        get { return flagFirstGetBuildInfo; }
        set { flagFirstGetBuildInfo = true; }
    }

    // 别人的建筑列表
    public List<BuildingInfo> DefBuildingBInfo = new List<BuildingInfo>();
    /// <summary>
    /// The opponent's defending heroes, as the server sends them; UpdateDefenceHeroInfo builds
    /// their table-backed form.
    /// </summary>
    public List<Hero> ServerDefenceHeroInfo = new List<Hero>();
    public List<HeroAllInfo> DefenceHeroListWithAdditionInfo = new List<HeroAllInfo>();

    /// <summary>
    /// Defending units per land; SetMyDefInfo2ArmyInfoXLand and SetArmyInfoXLand2MyDefInfo convert
    /// to and from the main-land list.
    /// </summary>
    public List<inch.dramevo.LandDefendInfo> AllServerDefenceArmyInfo = new List<inch.dramevo.LandDefendInfo>();
    public List<UnitDefendInfo> ServerDefenceArmyInfoMainLand = new List<UnitDefendInfo>();
    public List<PlaceUnitMapInfo> ServerAttackArmyInfo = new List<PlaceUnitMapInfo>();

    /// <summary>
    /// Updates the castle level first, because the storage cap and PVE stamina maximum below are
    /// both looked up by it. Wine gets no real cap, while gold and stone share the castle's storage
    /// value.
    /// </summary>
    public void RecalcCastleLevel()
    {
        CastleLv = GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);
        
        
        gCastleData[(int)CastleData.Csti_MaxWineLoad] = int.MaxValue;
        int maxLoad = BuildingInfoSpot.GetStorageMaxLoad(BuildingDetailType_Enum.BuildingDType_Castle, CastleLv);
        gCastleData[(int)CastleData.Csti_MaxGoldLoad] = gCastleData[(int)CastleData.Csti_MaxStoneLoad] = maxLoad;

        // The stamina table is read at row CastleLv, so the row for level 0 is used when no castle
        // is built.
        PveStamina.MaxValue = (int)CharacterStaminaInfo_Reader.getInstance().getInfo(CastleLv).maxStamina.GetValue();
        HomelandUIMnger.BroadCast("OnPveStaminaUpdate");
    }

    public int GetSparePopulation()
    {
        // Negative when more population is in use than the houses provide.
        return MyMaxPop - CurrentPopulation;
    }

    /// <summary>
    /// Adds the food that each built house provides at its level; houses at level 0 are skipped.
    /// Two houses at levels 2 and 3 give GetHouseProvideFood(2) + GetHouseProvideFood(3).
    /// </summary>
    public void RecalcMaxPopulation()
    {
        MyMaxPop = 0;
        foreach (BuildingInfo item in MyBuildInfo)
        {
            int level = item.level.GetValue();
            if (item.type.GetValue() == (int)BuildingDetailType_Enum.BuildingDType_House && level > 0)
            {
                MyMaxPop += BuildingInfoSpot.GetHouseProvideFood(level);
            }
        }
    }

    /// <summary>
    /// Sums the levels of the infantry barracks, wizard tower, machinery factory and devil gate.
    /// Infantry 3 plus wizard tower 2 gives 5. Each recruit pool's maximum and interval are then
    /// reloaded for that sum. Current pool counts are left unchanged.
    /// </summary>
    public void RecalcCombinedBarrackLevel()
    {
        CombinedBarrackLevel = 0;
        foreach (BuildingInfo item in MyBuildInfo)
        {
            int level = item.level.GetValue();
            BuildingDetailType_Enum type = (BuildingDetailType_Enum)item.type.GetValue();
            if (type == BuildingDetailType_Enum.BuildingDType_InfantryBar ||
                type == BuildingDetailType_Enum.BuildingDType_WizardTower ||
                type == BuildingDetailType_Enum.BuildingDType_MachineryFactory ||
                type == BuildingDetailType_Enum.BuildingDType_DevilGate)
            {
                CombinedBarrackLevel += level;
            }
        }
        if (mUnitPools == null)
        {
            InitUnitPools();
        }
        foreach (AtkUnitPool pool in mUnitPools)
        {
            UnitIndexStructC recruitInfo = BuildingInfoSpot.GetRecruitableAtkUnitInfo(
                pool.UnitId, CombinedBarrackLevel, pool.BarrackType);
            if (recruitInfo == null)
            {
                // A unit that cannot be recruited at this level gets a pool maximum of 0, and
                // UpdateAtkUnitPool then skips it.
                pool.UnitMax = 0;
                pool.IncInterval = 0;
            }
            else
            {
                pool.UnitMax = (ushort)recruitInfo.StockCount.GetValue();
                pool.IncInterval = (int)recruitInfo.RecTime.GetValue();
            }
        }
    }

    /// <summary>
    /// Assumes exactly one barrack level was gained and adds 1 to the sum. Every pool whose unit is
    /// recruitable at the new level is refilled to full stock. Pools without recruit info keep
    /// their values.
    /// </summary>
    public void OnBarrackBuiltOrUpgraded()
    {
        CombinedBarrackLevel += 1;

        if (mUnitPools != null)
        {
            foreach (AtkUnitPool pool in mUnitPools)
            {
                UnitIndexStructC recruitInfo = BuildingInfoSpot.GetRecruitableAtkUnitInfo(
                    pool.UnitId, CombinedBarrackLevel, pool.BarrackType);
                if (recruitInfo == null)
                {
                    continue;
                }

                // A pool whose maximum was 0 has just become recruitable, so it is marked new for
                // the barracks screen.
                if (pool.UnitMax == 0)
                {
                    //add new tip
                    NewStatusMgr nsm = NewStatusMgr.GetInstance();

                    // The check stops a unit id from being pushed and saved twice over several
                    // upgrades.
                    if (!nsm.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_BARRACK_NEW, (uint)pool.UnitId))
                    {
                        nsm.PushNewStatus(CustomDataTypeEnum.CDTE_BARRACK_NEW, (uint)pool.UnitId);
                        nsm.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_BARRACK_NEW);
                    }
                }
                pool.UnitMax = pool.UnitNum = (ushort)recruitInfo.StockCount.GetValue();
                pool.IncInterval = (int)recruitInfo.RecTime.GetValue();
            }
        }

        // The recruitable list is refreshed before UpdateMyArmyInfo, which reads it to add entries
        // for units that were not in the army yet.
        BuildingInfoSpot.RecalcRecruitableAtkUnitList();
        UpdateMyArmyInfo();
    }

    /// <summary>
    /// Counts, amounts and caps of the homeland, indexed by the CastleData enum. The resource
    /// methods keep its gold, stone, diamond and wine slots in step with MyResources.
    /// </summary>
    int[] gCastleData = new int[(int)CastleData.TotalDataCount];
    public uint GetBuildingID()
    {
        return (uint)GetBuildingMaxID();
    }

    public List<uint> GetBuildingIDList(BuildingDetailType_Enum typeCode)
    {
        List<uint> findList = new List<uint>();
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].type.GetValue() == (ushort)typeCode)
            {
                findList.Add(MyBuildInfo[i].id.GetValue());
            }
        }
        return findList;
    }

    /// <summary>
    /// Returns the highest building id plus one: ids 1, 4 and 2 give 5, and no buildings give 1.
    /// </summary>
    public int GetBuildingMaxID()
    {
        int maxId = 0;
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if ((int)MyBuildInfo[i].id.GetValue() >= maxId)
            {
                maxId = (int)MyBuildInfo[i].id.GetValue();
            }
        }
        return maxId + 1;
    }

    /// <summary>
    /// Returns the first tavern found, or 0 when there is none.
    /// </summary>
    public uint GetTavernID()
    {
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].type.GetValue() == (ushort)BuildingDetailType_Enum.BuildingDType_Tavern)
            {
                return MyBuildInfo[i].id.GetValue();
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns 0 when no building of the type exists.
    /// </summary>
    public int GetBuildingTypeMaxLevel(BuildingDetailType_Enum typeCode)
    {
        int maxLevel = 0;
        foreach (BuildingInfo item in MyBuildInfo)
        {
            if (item.type.GetValue() == (ushort)typeCode)
            {
                byte level = item.level.GetValue();
                if (maxLevel < level)
                {
                    maxLevel = level;
                }
            }
        }
        return maxLevel;
    }

    public uint GetBuildTypeID(BuildingDetailType_Enum typeCode)
    {
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].type.GetValue() == (int)typeCode)
            {
                return MyBuildInfo[i].id.GetValue();
            }
        }
        return 0;
    }

    /// <summary>
    /// The building's stored slotIndex is a slot id and is turned into a flat slot index. The
    /// result is 0 both for a missing id and for a building in slot 0.
    /// </summary>
    public int GetBuildingSlotIndex(uint id)
    {
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].id.GetValue() == id)
            {
                return GetSlotIndexBySlotID(MyBuildInfo[i].slotIndex.GetValue());
            }
        }
        return 0;
    }
    public int GetBuildingTypeCount(BuildingDetailType_Enum typeCode)
    {
        int countn = 0;
        for (int i = 0; i < MyBuildInfo.Count; i++)
        {
            if (MyBuildInfo[i].type.GetValue() == (int)typeCode)
            {
                countn++;
            }
        }
        return countn;
    }

    /// <summary>
    /// Counts buildings of the type in the opponent's building list, not the player's own.
    /// </summary>
    public int GetVictizmBuildingCount(BuildingDetailType_Enum typeCode)
    {
        int count = 0;
        for (int i = 0; i < DefBuildingBInfo.Count; i++)
        {
            if (DefBuildingBInfo[i].type.GetValue() == (int)typeCode)
            {
                count++;
            }
        }
        return count;
    }

    public void ResetStorageRoom()
    {
        gCastleData[(int)CastleData.Csti_MaxGoldLoad] = (int)0;
        gCastleData[(int)CastleData.Csti_MaxStoneLoad] = (int)0;
        gCastleData[(int)CastleData.Csti_MaxCrystalLoad] = (int)0;
    }
    [HideInInspector]
    public bool TryUpdateMyBuildInfo = false;
    [HideInInspector]
    public bool NeedUpdateMyBuildInfo = false;
    [HideInInspector]
    public bool Recv_UpdateHomelandInfo_Ack = false;
    /// <summary>
    /// Clears both rebuild request flags and sets population use, population maximum and the
    /// technology maximum in gCastleData to 0. Update calls this right before it queues the
    /// homeland rebuild action.
    /// </summary>
    public void UpdateHomeland()
    {
        NeedUpdateMyBuildInfo = false;
        TryUpdateMyBuildInfo = false;

        gCastleData[(int)CastleData.Csti_PopulationUse] = 0;
        gCastleData[(int)CastleData.Csti_PopulationMax] = 0;
        gCastleData[(int)CastleData.Csti_TechMax] = 0;
    }

    /// <summary>
    /// Concatenates the units of every land entry whose id is the main ground, and ignores all
    /// other lands.
    /// </summary>
    public void SetMyDefInfo2ArmyInfoXLand()
    {
        ServerDefenceArmyInfoMainLand.Clear();
        for (int i = 0; i < AllServerDefenceArmyInfo.Count; i++)
        {
            LandDefendInfo item = AllServerDefenceArmyInfo[i];
            byte landId = item.landID.GetValue();
            if (landId == (int)GroundIndex.GroundIndex_Main)
            {
                ServerDefenceArmyInfoMainLand.AddRange(item.vecDefendUnit);
            }
        }
    }

    /// <summary>
    /// Always builds exactly two land entries, with ids 0 and 1. Only the one whose id equals the
    /// main ground gets the units from ServerDefenceArmyInfoMainLand.
    /// </summary>
    public void SetArmyInfoXLand2MyDefInfo()
    {
        AllServerDefenceArmyInfo.Clear();
        for (int i = 0; i < 2; ++i)
        {
            LandDefendInfo info = new LandDefendInfo();
            info.landID.SetValue((byte)i);
            if (i == (int)GroundIndex.GroundIndex_Main)
            {
                info.vecDefendUnit.AddRange(ServerDefenceArmyInfoMainLand);
            }
            AllServerDefenceArmyInfo.Add(info);
        }
    }

    /// <summary>
    /// Rebuilds the table-backed list from the server heroes and drops any hero whose base type row
    /// is missing.
    /// </summary>
    public void UpdateDefenceHeroInfo()
    {
        DefenceHeroListWithAdditionInfo.Clear();
        foreach (Hero item in ServerDefenceHeroInfo)
        {
            HeroAllInfo addInfo = new HeroAllInfo();
            UpdateHeroAllInfo(ref addInfo, item);
            if (addInfo.baseInfoC != null)
            {
                DefenceHeroListWithAdditionInfo.Add(addInfo);
            }
        }
    }

    /// <summary>
    /// Wraps the unit index of every entry in the last used template as a HeroID, in template
    /// order.
    /// </summary>
    public List<HeroID> GetLastUseArmyTemplate()
    {
        List<HeroID> lastUseArmyTemplate = new List<HeroID>();
        foreach (ArmyInfo item in LastUseCombatArmyTemplate)
        {
            uint unitIndex = (uint)item.unitIndex.GetValue();
            HeroID unitID = new HeroID();
            unitID.SetValue(unitIndex);
            lastUseArmyTemplate.Add(unitID);
        }
        return lastUseArmyTemplate;
    }

    public List<ArmyInfo> LastUseCombatArmyTemplate = new List<ArmyInfo>();

    /// <summary>
    /// Orders entries the same way as CompareArmyInfo: ascending unitIndex, with null treated as
    /// equal.
    /// </summary>
    public static int CompareArmyInfoFunc(ArmyInfo u1, ArmyInfo u2)
    {
        if (u1 == null || u2 == null)
        {
            return 0;
        }
        ushort id1 = u1.unitIndex.GetValue();
        ushort id2 = u2.unitIndex.GetValue();
        if (id1 == id2)
        {
            return 0;
        }
        else if (id1 > id2)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }
    public int GetCastleData(CastleData dataEnum)
    {
        return gCastleData[(int)dataEnum];
    }

    /// <summary>
    /// A new worker count also resets the number of workers in use to 0.
    /// </summary>
    public void SetPeonCount(int peonCount)
    {
        gCastleData[(int)CastleData.Csti_PeonCount] = peonCount;
        gCastleData[(int)CastleData.Csti_PeonUse] = 0;
    }
   
    public void UnlockSlot(int landIndex, int slotIndex)
    {
        // Each call counts one more opened slot.
        gCastleData[(int)CastleData.Csti_SlotOpenedCount]++;
    }

    /// <summary>
    /// Returns the free storage for the resource. With a gold cap of 1000 and 750 held, 250 is
    /// free. A full store, a store over its cap, or any other resource type gives 0.
    /// </summary>
    public uint GetResStorageMargin(ResourceType_Enum resType)
    {
        if (resType == ResourceType_Enum.ResourceType_Res1)
        {
            uint maxStore = (uint)gCastleData[(int)CastleData.Csti_MaxGoldLoad];
            if (maxStore > MyResources.Res1)
            {
                return maxStore - MyResources.Res1;
            }
        }
        else if (resType == ResourceType_Enum.ResourceType_Res2)
        {
            uint maxStore = (uint)gCastleData[(int)CastleData.Csti_MaxStoneLoad];
            if (maxStore > MyResources.Res2)
            {
                return maxStore - MyResources.Res2;
            }
        }
        else if (resType == ResourceType_Enum.ResourceType_Wine)
        {
            uint maxStore = (uint)gCastleData[(int)CastleData.Csti_MaxWineLoad];
            if (maxStore > MyResources.Wine)
            {
                return maxStore - MyResources.Wine;
            }
        }
        return 0;
    }

    /// <summary>
    /// The amount is cast to int. Values above int.MaxValue become negative, and GainRes1 and
    /// GainRes2 then ignore them.
    /// </summary>
    public void GainResource(ResourceType_Enum resType, uint resAmount)
    {
        if (resType == ResourceType_Enum.ResourceType_Res1)
        {
            GainRes1((int)(resAmount));
        }
        else if (resType == ResourceType_Enum.ResourceType_Res2)
        {
            GainRes2((int)(resAmount));
        }
        else if (resType == ResourceType_Enum.ResourceType_Wine)
        {
            GainWine(resAmount);
        }
    }

    /// <summary>
    /// True when the increase does not fit: with a cap of 1000 and 900 held, an increase of 150 is
    /// more than the 100 left.
    /// </summary>
    public bool IsGainRes1OverFlow(int Increase)
    {
        int MaxStore = gCastleData[(int)CastleData.Csti_MaxGoldLoad] - (int)MyResources.Res1;
        if (Increase > MaxStore)
        {
            return true;
        }
        return false;
    }

    public bool IsGainRes2OverFlow(int Increase)
    {
        int MaxStore = gCastleData[(int)CastleData.Csti_MaxStoneLoad] - (int)MyResources.Res2;
        if (Increase > MaxStore)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds gold, clamps it to the gold cap, mirrors the total into gCastleData and updates the
    /// homeland resource bar. Unlike GainRes1, it does not set the controller's
    /// flagUpdateStorageRes.
    /// </summary>
    public void GainGold(uint increment)
    {
        if (increment == 0)
            return;
        MyResources.Res1 += increment;
        uint maxStore = (uint)gCastleData[(int)CastleData.Csti_MaxGoldLoad];
        if (MyResources.Res1 > maxStore)
        {
            MyResources.Res1 = maxStore;
        }
        gCastleData[(int)CastleData.Csti_Gold] = (int)MyResources.Res1;
        UI_HomeLand_Manager.SetRes_1(HomelandUIMnger.UiOwnerHomeLand, (int)MyResources.Res1, (int)maxStore);

        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res1, false);
        }
    }

    /// <summary>
    /// The stone counterpart of GainGold: it clamps to the stone cap and updates the second
    /// resource bar.
    /// </summary>
    public void GainCrystal(uint increment)
    {
        if (increment == 0)
            return;
        MyResources.Res2 += increment;
        uint maxStore = (uint)gCastleData[(int)CastleData.Csti_MaxStoneLoad];
        if (MyResources.Res2 > maxStore)
        {
            MyResources.Res2 = maxStore;
        }

        gCastleData[(int)CastleData.Csti_Stone] = (int)MyResources.Res2;
        UI_HomeLand_Manager.SetRes_2(HomelandUIMnger.UiOwnerHomeLand, (int)MyResources.Res2, (int)maxStore);

        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res2, false);
        }
    }

    /// <summary>
    /// Ignores amounts below 1. Otherwise it flags the storage update, adds the amount and clamps
    /// to the gold cap. With a cap of 1000 and 950 held, adding 100 leaves 1000. The return value
    /// is always 0.
    /// </summary>
    public int GainRes1(int freshGold)
    {
        if (freshGold < 1)
        {
            return 0;
        }
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Res1 += (uint)freshGold;
        if (MyResources.Res1 > gCastleData[(int)CastleData.Csti_MaxGoldLoad])
        {
            MyResources.Res1 = (uint)gCastleData[(int)CastleData.Csti_MaxGoldLoad];
        }

        gCastleData[(int)CastleData.Csti_Gold] = (int)MyResources.Res1;
        UI_HomeLand_Manager.SetRes_1(HomelandUIMnger.UiOwnerHomeLand, gCastleData[(int)CastleData.Csti_Gold], gCastleData[(int)CastleData.Csti_MaxGoldLoad]);
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res1, false);
        }

        return 0;
    }

    /// <summary>
    /// The same steps as GainRes1, applied to stone and its cap.
    /// </summary>
    public int GainRes2(int freshStone)
    {
        if (freshStone < 1)
        {
            return 0;
        }
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Res2 += (uint)freshStone;
        if (MyResources.Res2 > gCastleData[(int)CastleData.Csti_MaxStoneLoad])
        {
            MyResources.Res2 = (uint)gCastleData[(int)CastleData.Csti_MaxStoneLoad];
        }

        gCastleData[(int)CastleData.Csti_Stone] = (int)MyResources.Res2;
        UI_HomeLand_Manager.SetRes_2(HomelandUIMnger.UiOwnerHomeLand, gCastleData[(int)CastleData.Csti_Stone], gCastleData[(int)CastleData.Csti_MaxStoneLoad]);
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res2, false);
        }

        return 0;
    }

    /// <summary>
    /// Diamonds have no cap. The sum is built in gCastleData and copied into MyResources, the
    /// reverse of the other resources, so gCastleData must already hold the current diamond count,
    /// which Update's resource copy ensures. HavePurchase is set for the next Update to clear.
    /// </summary>
    public int GainDiamond(int freshDiamond)
    {
        int oldDiamond = 0;
        if (freshDiamond < 1)
        {
            return 0;
        }
        GameHomeland.gCtl.flagUpdateStorageRes = true;

        if (gCastleData[(int)CastleData.Csti_Diamond] <= int.MaxValue)
        {
            gCastleData[(int)CastleData.Csti_Diamond] += freshDiamond;
        }

        UI_HomeLand_Manager.SetRes_rmb_Value(HomelandUIMnger.UiOwnerHomeLand, gCastleData[(int)CastleData.Csti_Diamond]);

        MyResources.Diamond = (uint)gCastleData[(int)CastleData.Csti_Diamond];
        HavePurchase = true;
        return oldDiamond;
    }

    /// <summary>
    /// Wine is added with no cap and no UI update; only the storage flag and the gCastleData mirror
    /// change.
    /// </summary>
    public int GainWine(uint freshWine)
    {
        if (freshWine < 1)
        {
            return 0;
        }
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Wine += freshWine;
        gCastleData[(int)CastleData.Csti_Wine] = (int)MyResources.Wine;

        return 0;
    }

    /// <summary>
    /// Adds skill points and shows the new count, read through GameManager.UserInfoMgr.
    /// </summary>
    public void GainSkillPt(int freshSkillPt)
    {
        MyResources.SkillPt += (uint)freshSkillPt;
        UI_HomeLand_Manager.SetRunes_Count(HomelandUIMnger.UiOwnerHomeLand, (int)GameManager.UserInfoMgr.MyResources.SkillPt);
    }
    public bool CheckGoldIsFull(int freshGold)
    {
        // Adds in uint before comparing with the cap. With a cap of 1000 and 990 held, 20 more
        // would make 1010, which counts as full.
        uint newValue = MyResources.Res1 + (uint)freshGold;
        if (newValue > gCastleData[(int)CastleData.Csti_MaxGoldLoad])
        {
            return true;
        }
        return false;
    }

    public bool CheckCrystalIsFull(int freshCrystal)
    {
        uint newValue = MyResources.Res2 + (uint)freshCrystal;
        if (newValue > gCastleData[(int)CastleData.Csti_MaxStoneLoad])
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Grants a synthesised item by type. Gold, stone and diamonds are credited directly. A reward
    /// table item is expanded count times through each listed reward row: gold, stone and diamonds
    /// are credited and listed, while items and heroes are only added to rewardList for display.
    /// Other item types do nothing here.
    /// </summary>
    public void GainSyntheItem(SyntheItem item, List<UI_Struct_ComplexItem> rewardList = null)
    {
        byte type = item.type.GetValue();

        switch ((SynthesizationItemType)type)
        {
            case SynthesizationItemType.SIT_CRYSTAL:
                GainRes2((int)item.body.crystal.count.GetValue());
                break;

            case SynthesizationItemType.SIT_GOLD:
                GainRes1((int)item.body.gold.count.GetValue());
                break;

            case SynthesizationItemType.SIT_DIAMOND:
                GainDiamond((int)item.body.diamond.count.GetValue());

                CurrencyInfo cInfo;
                UI_Struct_ComplexItem complexItemC;

                complexItemC = new UI_Struct_ComplexItem();
                // Only the diamond case builds its display entry from the currency table row for
                // the diamond reward type.
                complexItemC.m_Count = (int)item.body.diamond.count.GetValue();
                complexItemC.m_Type = RewardContentType.RCT_DIAMOND;
                cInfo = CurrencyInfo_Reader.getInstance().getInfo((int)complexItemC.m_Type);
                complexItemC.m_Icon_ID = cInfo.iconID.GetValue();
                complexItemC.m_Name_ID = cInfo.nameID.GetValue();
                complexItemC.m_ID = cInfo.id.GetValue();

                if (rewardList != null)
                {
                    rewardList.Add(complexItemC);
                }
                break;

            case SynthesizationItemType.SIT_REWARD_TABLE:
                ushort count = item.body.reward.count.GetValue();
                uint rewardTableID = item.body.reward.rewardID.GetValue();
                RewardCompoundInfo compoundInfoC = RewardCompoundInfo_Reader.getInstance().getInfo((int)rewardTableID);

                RewardDetailInfo_Reader detailInfoReader = RewardDetailInfo_Reader.getInstance();
                // A count of 0 grants nothing, and a count of 2 grants every listed reward twice.
                for (int i = 0; i < count; ++i)
                {
                    foreach (DWORD rewardID in compoundInfoC.rewards)
                    {
                        uint id = rewardID.GetValue();
                        RewardDetailInfo reInfo = detailInfoReader.getInfo((int)id);
                        foreach (RewardContentInfo rcInfo in reInfo.rewardDetails)
                        {
                            RewardContentType rewardType = (RewardContentType)rcInfo.rewardType.GetValue();
                            int extraID = (int)rcInfo.rewardItemID.GetValue();
                            int extraCount = 0;
                            switch (rewardType)
                            {
                                case RewardContentType.RCT_CRYSTAL:
                                    {
                                        RewardContentInfo.BODY.Crystal rccInfo = rcInfo.body.crystal;
                                        extraCount = (int)rccInfo.count.GetValue();
                                        GainRes2(extraCount);
                                    if (rewardList != null)
                                    {
                                        rewardList.Add(RewardUtils.Parse(rewardType, extraCount, extraID));
                                    }
                                    }
                                    break;
                                case RewardContentType.RCT_DIAMOND:
                                    {
                                        RewardContentInfo.BODY.Diamond rcdInfo = rcInfo.body.diamond;
                                        extraCount = (int)rcdInfo.count.GetValue();
                                        GainDiamond(extraCount);
                                    if (rewardList != null)
                                    {
                                        rewardList.Add(RewardUtils.Parse(rewardType, extraCount, extraID));
                                    }
                                    }
                                    break;
                                case RewardContentType.RCT_GOLD:
                                    {
                                        RewardContentInfo.BODY.Gold rcgInfor = rcInfo.body.gold;
                                        extraCount = (int)rcgInfor.count.GetValue();
                                        GainRes1(extraCount);
                                    if (rewardList != null)
                                    {
                                        rewardList.Add(RewardUtils.Parse(rewardType, extraCount, extraID));
                                    }
                                    }
                                    break;
                                case RewardContentType.RCT_ITEM:
                                    {
                                        RewardContentInfo.BODY.Item worldMapResource = rcInfo.body.item;
                                        extraCount = worldMapResource.count.GetValue();
                                        // For item rewards, the id shown is the item type, not the
                                        // reward item id.
                                        extraID = (int)worldMapResource.itemType.GetValue();
                                        if (rewardList != null)
                                        {
                                            rewardList.Add(RewardUtils.Parse(rewardType, extraCount, extraID));
                                        }
                                    }
                                    break;
                                case RewardContentType.RCT_HERO:
                                    {
                                        RewardContentInfo.BODY.Hero worldMapResource = rcInfo.body.hero;
                                        // A hero reward always counts as one.
                                        extraCount = 1;
                                        extraID = (int)worldMapResource.heroType.GetValue();
                                        if (rewardList != null)
                                        {
                                            rewardList.Add(RewardUtils.Parse(rewardType, extraCount, extraID));
                                        }
                                    }
                            	    break;
                                case RewardContentType.RCT_EXPERIENCE:
                            	case RewardContentType.RCT_SHIELD_TIME:
                            	case RewardContentType.RCT_RANDPACK:
							    case RewardContentType.RCT_PVPSTAMINA:
                                default:
                            	    break;
                            }
                        }
                    } 
                }
                break;

            case SynthesizationItemType.SIT_ITEM:
                break;
            case SynthesizationItemType.SIT_ITEM_GENERATE:
                break;
            default:
                break;

        }
    }

    /// <summary>
    /// Reuses the reward-hero window created on first use, shows the unit in it, and wires its
    /// close button to CloseRewardHeroUI by name. That method must keep its name for the button to
    /// work.
    /// </summary>
    public void ShowGetHeroWndEfx(int unitId)
    {
        GameObject tmpObj = GetRewarHeroUI();
        UI_GetHero_Manager.getInstance().SetHero_Data(tmpObj,unitId);
        UI_GetHero_Manager.getInstance().SetButton_Close(tmpObj, gameObject, "CloseRewardHeroUI");
        UI_GetHero_Manager.getInstance().Display(tmpObj);
    }

    /// <summary>
    /// Heroes keyed by unit index. myHeroPosList holds the same indexes in ascending order and is
    /// kept in line by resetHeroPos.
    /// </summary>
    Dictionary<ushort, HeroAllInfo> myHeroAllInfoDict = new Dictionary<ushort, HeroAllInfo>();
    List<ushort> myHeroPosList = new List<ushort>();
    List<List<ushort>> heroUnitIndexGroup = new List<List<ushort>>();

    private GameObject rewardHeroUI;
    /// <summary>
    /// The window is created lazily and then reused.
    /// </summary>
    GameObject GetRewarHeroUI()
    {
        if (rewardHeroUI == null)
        {
            rewardHeroUI = UI_Manager.getInstance().Create_GetHero();
        }
        return rewardHeroUI;
    }

    void CloseRewardHeroUI()
    {
        UI_GetHero_Manager.getInstance().Disappear(GetRewarHeroUI());
    }

    /// <summary>
    /// Writes the field directly, with no clamping, mirroring into MyResources or UI update.
    /// </summary>
    public void GmSetValues(CastleData dataField, int res1)
    {
        gCastleData[(int)dataField] = res1;
    }

    /// <summary>
    /// Only in the owner's view; zeroes resource amounts and caps in gCastleData and leaves
    /// MyResources unchanged.
    /// </summary>
    public void ResetResources()
    {
        if (GameHomeland.CurrentViewerType == HomelandViewerType.Owner)
        {
            gCastleData[(int)CastleData.Csti_Gold] = 0;
            gCastleData[(int)CastleData.Csti_Stone] = 0;
            gCastleData[(int)CastleData.Csti_Crystal] = 0;
            gCastleData[(int)CastleData.Csti_Wine] = 0;
            gCastleData[(int)CastleData.Csti_MaxGoldLoad] = 0;
            gCastleData[(int)CastleData.Csti_MaxStoneLoad] = 0;
            gCastleData[(int)CastleData.Csti_MaxCrystalLoad] = 0;

        }
    }

    /// <summary>
    /// Subtracts without checking. Callers must make sure the gold is held (for example through
    /// SpendRes1WithCheck), because the uint subtraction wraps on overspend. With broadcast false,
    /// no UI refresh is sent.
    /// </summary>
    public void Res1SpendNoCheck(int requireGold, bool broadcast = true)
    {
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Res1 -= (uint)requireGold;
        gCastleData[(int)CastleData.Csti_Gold] = (int)MyResources.Res1;
        if (broadcast)
        {
            HomelandUIMnger.BroadCast("OnResourceUpdate");
            if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null)
            {
                GameWorldmap.gCtl.SendMessage("OnResourceUpdate", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res1, true);
        }
    }

    /// <summary>
    /// Reads MyResources, while SpendRes1WithCheck reads gCastleData, so the two agree only while
    /// the copies are kept in step.
    /// </summary>
    public bool HaveRes1(int goldRequired)
    {
        if (MyResources.Res1 >= goldRequired)
        {
            return true;
        }
        return false;
    }

    public bool SpendRes1WithCheck(int goldRequired, bool broadcast = true)
    {
        // The check reads the gCastleData mirror and spends only when enough is held.
        if (gCastleData[(int)CastleData.Csti_Gold] >= goldRequired)
        {
            Res1SpendNoCheck(goldRequired, broadcast);
            return true;
        }
        return false;
    }

    /// <summary>
    /// The stone counterpart of Res1SpendNoCheck, with the same wrap-around if more is spent than
    /// is held.
    /// </summary>
    public void Res2SpendNoCheck(int requireStone, bool broadcast = true)
    {
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Res2 -= (uint)requireStone;
        gCastleData[(int)CastleData.Csti_Stone] = (int)MyResources.Res2;
        if (broadcast)
        {
            HomelandUIMnger.BroadCast("OnResourceUpdate");
            if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null)
            {
                GameWorldmap.gCtl.SendMessage("OnResourceUpdate", SendMessageOptions.DontRequireReceiver);
            }
        }
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.OnResChanged(ResourceType_Enum.ResourceType_Res2, true);
        }
    }

    public bool HaveRes2(int crystalRequired)
    {
        if (MyResources.Res2 >= crystalRequired)
        {
            return true;
        }
        return false;
    }

    public bool SpendRes2WithCheck(int crystalRequired, bool broadcast = true)
    {
        if (gCastleData[(int)CastleData.Csti_Stone] >= crystalRequired)
        {
            Res2SpendNoCheck(crystalRequired, broadcast);
            return true;
        }
        return false;
    }

    public bool CheckResIsFull(ResourceType_Enum type, int res)
    {
        switch (type)
        {
            case ResourceType_Enum.ResourceType_Res1:
                return CheckGoldIsFull(res);

            case ResourceType_Enum.ResourceType_Res2:
                return CheckCrystalIsFull(res);

            default:
                return false;
        }
    }

    /// <summary>
    /// Subtracts diamonds without checking, sets HaveSpendDiamond, and sends no homeland controller
    /// notification.
    /// </summary>
    public void DiamondSpendNoCheck(int requireMoney, bool broadcast = true)
    {
        HaveSpendDiamond = true;
        MyResources.Diamond -= (uint)requireMoney;
        gCastleData[(int)CastleData.Csti_Diamond] = (int)MyResources.Diamond;
        if (broadcast)
        {
            HomelandUIMnger.BroadCast("OnResourceUpdate");
            if (GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null)
            {
                GameWorldmap.gCtl.SendMessage("OnResourceUpdate", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public bool HaveMoney(int requireMoney)
    {
        if (gCastleData[(int)CastleData.Csti_Diamond] >= requireMoney)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Subtracts wine and updates the mirror; no UI broadcast is sent.
    /// </summary>
    public void WineSpendNoCheck(int requireWine, bool broadcast = true)
    {
        GameHomeland.gCtl.flagUpdateStorageRes = true;
        MyResources.Wine -= (uint)requireWine;
        gCastleData[(int)CastleData.Csti_Wine] = (int)MyResources.Wine;
    }

    public bool HaveWine(int wineRequired)
    {
        if (MyResources.Wine >= wineRequired)
        {
            return true;
        }
        return false;
    }

    public bool SpendWineWithCheck(int wineRequired, bool broadcast = true)
    {
        if (gCastleData[(int)CastleData.Csti_Wine] >= wineRequired)
        {
            WineSpendNoCheck(wineRequired, broadcast);
            return true;
        }
        return false;
    }

    /// <summary>
    /// All three amounts must be covered by the gCastleData values at once.
    /// </summary>
    public bool HaveGameResouce(int reqGold, int reqStone, int reqCrystal)
    {
        if (gCastleData[(int)CastleData.Csti_Gold] >= reqGold &&
            gCastleData[(int)CastleData.Csti_Stone] >= reqStone &&
            gCastleData[(int)CastleData.Csti_Crystal] >= reqCrystal)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gold is spent quietly and stone with a broadcast, so the UI refreshes once for both.
    /// </summary>
    public void GameResourceSpendNoCheck(int gold, int stone, int crystal)
    {
        Res1SpendNoCheck(gold, broadcast: false);
        Res2SpendNoCheck(stone, broadcast: true);
    }

    /// <summary>
    /// The index is read as a ResourceType_Enum. Diamonds and unknown types never overflow.
    /// </summary>
    public bool IsGainResOverFlow(int Index, int Increase)
    {
        ResourceType_Enum resEnum = (ResourceType_Enum)Index;

        switch (resEnum)
        {
            case ResourceType_Enum.ResourceType_Res1:
                return IsGainRes1OverFlow(Increase);

            case ResourceType_Enum.ResourceType_Res2:
                return IsGainRes2OverFlow(Increase);

            case ResourceType_Enum.ResourceType_Diamond:
                return false;

            default:
                return false;
        }
    }
    /// <summary>
    /// Types other than gold, stone and diamonds are ignored.
    /// </summary>
    public void GainResourceByIndex(int index, ushort amount)
    {
        ResourceType_Enum resEnum = (ResourceType_Enum)index;

        switch (resEnum)
        {
            case ResourceType_Enum.ResourceType_Res1:
                GainRes1(amount);
                break;

            case ResourceType_Enum.ResourceType_Res2:
                GainRes2(amount);
                break;

            case ResourceType_Enum.ResourceType_Diamond:
                GainDiamond(amount);
                break;
        }
    }

    /// <summary>
    /// Only a castle changes storage: its storage value from the table row at building.Level - 1 is
    /// added to both the gold and the stone cap.
    /// </summary>
    public void AddNewBuilding(IGameBuilding building)
    {
        BuildingDetailType_Enum bdType = building.BuildingTypeCode;
        switch (bdType)
        {
            case BuildingDetailType_Enum.BuildingDType_Castle:
                {
                    int interval = BuildingInfoSpot.GetBuildInfo(bdType, BuildingInfoEnum.ResMaxStorage, building.Level - 1);
                    EnlargeGoldStorage(interval);
                    EnlargeStoneStorage(interval);
                }
                break;
        }
    }

    /// <summary>
    /// Has an effect only in the owner's view; in other views the cap stays unchanged.
    /// </summary>
    public void EnlargeGoldStorage(int newFixer)
    {
        if (GameHomeland.CurrentViewerType == HomelandViewerType.Owner)
        {
            gCastleData[(int)CastleData.Csti_MaxGoldLoad] += newFixer;
        }        
    }

    public void EnlargeStoneStorage(int newFixer)
    {
        if (GameHomeland.CurrentViewerType == HomelandViewerType.Owner)
        {
            gCastleData[(int)CastleData.Csti_MaxStoneLoad] += newFixer;
        }        
    }

    public void EnlargeCrystalStorage(int newFixer)
    {

    }
    // ==============UnitPool==============

    public class AtkUnitPool
    {
        /// <summary>
        /// The barrack type that the stock packet sends as instID.
        /// </summary>
        public ushort BarrackType;
        public ushort UnitId;
        /// <summary>
        /// Current stock, which UpdateAtkUnitPool raises over time toward UnitMax.
        /// </summary>
        public ushort UnitNum;
        public ushort UnitMax;

        /// <summary>
        /// Seconds needed to add one unit. It is 0 when the unit is not recruitable, and such pools
        /// are never refilled because their UnitMax is 0.
        /// </summary>
        public int IncInterval;
        /// <summary>
        /// Server time of the last counted increment. It advances only by whole intervals, so
        /// partial progress carries over.
        /// </summary>
        public uint LastIncTime;

        public int Index;
    }

    /// <summary>
    /// Null until InitUnitPools runs, which happens when a method below first needs the pools.
    /// </summary>
    AtkUnitPool[] mUnitPools;

    /// <summary>
    /// Creates one empty pool per recruitable entry, stamped with the current server time. Maxima
    /// and intervals stay 0 until RecalcCombinedBarrackLevel fills them.
    /// </summary>
    void InitUnitPools()
    {
        uint now = (uint)GameManager.TimeMgr.GetNowTimeBaseOnServer();
        BuildingInfoSpot.AtkUnitRecruitInfo[] recruitInfos = BuildingInfoSpot.GetRecruitableAtkUnitList();
        mUnitPools = new AtkUnitPool[recruitInfos.Length];
        for (int i = 0; i < recruitInfos.Length; ++i)
        {
            mUnitPools[i] = new AtkUnitPool
            {
                UnitId = recruitInfos[i].UnitId,
                BarrackType = (ushort)recruitInfos[i].Barrack,
                UnitNum = 0,
                UnitMax = 0,
                IncInterval = 0,
                LastIncTime = now,
                Index = i
            };
        }
    }

    /// <summary>
    /// Applies a server-given stock and timestamp to the first pool with this unit id. An unknown
    /// unit id changes nothing.
    /// </summary>
    public void SetUnitPool(ushort unitId, int subBarrack, ushort unitNum, uint timeStamp)
    {
        if (mUnitPools == null)
        {
            InitUnitPools();
        }

        foreach (AtkUnitPool pool in mUnitPools)
        {
            if (unitId == pool.UnitId )
            {
                pool.UnitNum = unitNum;
                pool.LastIncTime = timeStamp;
                break;
            }
        }
    }

    public AtkUnitPool GetAtkUnitPool(int unitId)
    {
        if (mUnitPools != null)
        {
            foreach (AtkUnitPool pool in mUnitPools)
            {
                if (pool.UnitId == unitId)
                {
                    return pool;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Refills each pool that is below its maximum, one unit per full interval since LastIncTime,
    /// and tells the server how many units were added. With a maximum of 10, a stock of 6, an
    /// interval of 30, a last time of 1000 and a current time of 1100, delta is 3 (the margin of 4
    /// is not reached), so the stock becomes 9 and the last time 1090.
    /// </summary>
    public void UpdateAtkUnitPool()
    {
        int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        if (mUnitPools != null)
        {
            foreach (AtkUnitPool pool in mUnitPools)
            {
                int margin = pool.UnitMax - pool.UnitNum;
                if (margin > 0)
                {
                    int delta = (now - (int)pool.LastIncTime) / pool.IncInterval;
                    if (delta > 0)
                    {
                        if (delta > margin)
                        {
                            // The increase is capped so that the stock never passes its maximum.
                            delta = margin;
                        }

                        ushort increment = (ushort)delta;

                        pool.UnitNum += increment;
                        // Moves forward by whole intervals only; the 10 leftover seconds in the
                        // example count toward the next unit.
                        pool.LastIncTime += (uint)(delta * pool.IncInterval);
                        P_CZ_AddUnitStock_Req packet = new P_CZ_AddUnitStock_Req();
                        packet.unitIndex.SetValue(pool.UnitId);
                        packet.instID.SetValue(pool.BarrackType);
                        packet.addNum.SetValue(increment);

                        GameManager.NetMgr.SendNetMessage(packet, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the longest time until any pool is full. For each pool, this is the remaining units
    /// times the interval minus the progress already made. With the same example numbers (gap 100,
    /// theoryIncrement 3), it is (4 − 3) × 30 − (100 − 90) = 20.
    /// </summary>
    public int GetTimeToFullfilAtkUnitPool()
    {
        int maxTime = 0;
        int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        if (mUnitPools != null)
        {
            foreach (AtkUnitPool pool in mUnitPools)
            {
                int unitTime = 0;
                int margin = pool.UnitMax - pool.UnitNum;
                if (margin > 0)
                {
                    int gap = now - (int)pool.LastIncTime;
                    int theoryIncrement = System.Math.Max(0, gap / pool.IncInterval);
                    // A pool that would already be full once the elapsed time is counted adds 0.
                    if (theoryIncrement < margin)
                    {
                        unitTime = (margin - theoryIncrement) * pool.IncInterval - (gap - theoryIncrement * pool.IncInterval);
                    }
                }
                maxTime = System.Math.Max(maxTime, unitTime);
            }
        }
        return maxTime;
    }

    // ==============Mail & Reward=============================
    public Dictionary<byte, List<MailInfo>> MailInfoList = new Dictionary<byte, List<MailInfo>>();
    public List<DefendCampaignMailData> mCampainMailData = new List<DefendCampaignMailData>();

    public List<MailBoxBriefItem> mMailBriefInfoList = new List<MailBoxBriefItem>();

    public List<MailInfo>[] mMailInfoDic = new List<MailInfo>[6];

    /// <summary>
    /// Non-deleted normal mails go to MailCtrl with only their first reward. The whole list is then
    /// cached under the type of its first entry (mMailInfoDic and MailInfoList share it), so each
    /// call is expected to carry a single type.
    /// </summary>
    private void UpdateMailInfo(List<MailInfo> mailInfoList)
    {

        // MailCtrl's list is only appended to; nothing here clears it before adding.
        List<ClientMailData> mails = MailCtrl.GetInstance().GetMailList();
        foreach (MailInfo item in mailInfoList)
        {
            MailTypeEnum type = (MailTypeEnum)item.type.GetValue();
            if (type == MailTypeEnum.MTE_NORMAL)
            {
                MailStatus status = (MailStatus)item.status.GetValue();
                // Mails marked to be cleared are skipped for the client list but are still cached
                // below.
                if (status == MailStatus.Mail_Toclear)
                {
                    continue;
                }
                NormalMailData mailData = ObraDor.ParseMailInfoUtils.ParseMailInfo(item);

                bool hasReward = mailData.vecRewardInfo.Count != 0;
                // Any status other than new counts as read.
                bool isRead = status != MailStatus.MS_NEW;
                RewardContent reward;
                bool isMailEmpty;

                if (mailData.vecRewardInfo.Count == 0)
                {
                    reward = null;
                    isMailEmpty = true;
                }
                else
                {
                    reward = mailData.vecRewardInfo[0];
                    isMailEmpty = false;
                }
                ClientMailData mail = new ClientMailData(
                    item.sendTime.GetValue(),
                    mailData.title.GetValue(),
                    mailData.content.GetValue(),
                    isRead,
                    hasReward,
                    isMailEmpty,
                    reward,
                    item.id.GetValue()
                    );
                mails.Add(mail);
            }
        }

        if (mailInfoList != null && mailInfoList.Count > 0)
        {
            byte mailType = mailInfoList[0].type.GetValue();

            // The first mail's type byte indexes the six-slot array, so it must be below 6.
            List<MailInfo> mailList = mMailInfoDic[mailType];
            if (null == mailList)
            {
                mailList = new List<MailInfo>();
            }
            // The box is emptied and refilled with deep copies, so neither the caller's list nor
            // its MailInfo objects are shared with the cache.
            mailList.Clear();
            mailInfoList.ForEach(delegate(MailInfo mail)
            {
                mailList.Add(mail.DeepClone());
            });

            mMailInfoDic[mailType] = mailList;
            // The HUD's count and the mail list screen read the boxes here.
            MailInfoList[mailType] = mailList;
            needUpdateMailInfo = true;
        }
    }

    public int GetQuestCount()
    {
        QuestController controller = GameManager.UserInfoMgr.GetQuestController();
        // Counts main and extended quests together; daily quests are not included.
        int mainCount = controller.GetQuestList(QuestType.QT_MAIN).Count;
        int extendCount = controller.GetQuestList(QuestType.QT_EXTEND).Count;
        int count = mainCount + extendCount;
        return count;
    }

    // =============== Gift =============
    public static List<PresentData> PresentDataFromServ = new List<PresentData>();
    /// <summary>
    /// The client view of the presents. GiftCount reads it, OnTakeReward marks entries, and the
    /// Remove methods shrink it.
    /// </summary>
    public static List<PresentClient> PresentDataHolder = new List<PresentClient>();
    /// <summary>
    /// The key of the gift dialog state in FuncGuideDlgStateDic.
    /// </summary>
    static int giftType = 36;
    public static bool IsLoadingPresentInfo = false;
    /// <summary>
    /// A present as the client shows it. Two presents are equal under == when their id and send
    /// time match. List methods such as Contains and Remove use Equals, which is not overridden,
    /// and so still compare references.
    /// </summary>
    public class PresentClient
    {
        public uint presentId;
        public Present_Type_Enum presentType;
        public int presentDescID, parameterID;
        public List<RewardContentInfo> RewardInfoList;
        public uint rewardId;
        public long sendTime;
        bool IsToken;
        public RewardContentInfo mRewardContentInfo;
        public PresentClient(PresentData p)
        {
            this.mRewardContentInfo = p.rewardInfo;
            presentId = p.presentInfo.id.GetValue();
            PresentInfo thePresent = p.presentInfo;
            UI_Manager uiMgr = UI_Manager.getInstance();

            presentDescID = (int)thePresent.presentDescID.GetValue();
            parameterID = (int)thePresent.parameter.GetValue();

            presentType = (Present_Type_Enum)thePresent.presentType.GetValue();
            sendTime = thePresent.sendTime.GetValue();
            IsToken = false;
            // The reward id comes from the present's reward content.
            rewardId = mRewardContentInfo.rewardItemID.GetValue();

        }
        public void MarkToken()
        {
            IsToken = true;
        }
        public bool CanBeRemoved()
        {
            return IsToken;
        }
        /// <summary>
        /// The casts to object below stop these null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(PresentClient LeftVal, PresentClient RightVal)
        {
            if (object.ReferenceEquals(LeftVal, RightVal))
            {
                return true;
            }

            if ((object)LeftVal == null || (object)RightVal == null)
            {
                return false;
            }
            if (LeftVal.presentId == RightVal.presentId && LeftVal.sendTime == RightVal.sendTime)
            {
                return true;
            }

            return false;
        }
        public static bool operator !=(PresentClient LeftVal, PresentClient RightVal)
        {
            return !(LeftVal == RightVal);
        }
    }

    static PresentID PackUINT(uint val)
    {
        PresentID tmp = new PresentID();
        tmp.SetValue(val);
        return tmp;
    }

    /// <summary>
    /// For each id, marks the first held present with that id as taken. RemoveTokenPresent removes
    /// it later.
    /// </summary>
    public static void OnTakeReward(List<PresentID> idList)
    {
        foreach (PresentID pId in idList)
        {
            foreach (PresentClient item in PresentDataHolder)
            {
                if (item.presentId == pId.GetValue())
                {
                    item.MarkToken();
                    break;
                }
            }
        }
    }

    public int GiftCount
    {
        get
        {
            return PresentDataHolder.Count;
        }
    }

    /// <summary>
    /// Walks backwards so that RemoveAt does not skip entries. Every present equal to the argument
    /// is removed, and the gift count is refreshed after each removal. Returns the id of the
    /// lowest-index match, or an empty PresentID when nothing matched.
    /// </summary>
    public static PresentID RemovePresent(PresentClient present)
    {
        PresentID tmpID = new PresentID();
        for (int i = PresentDataHolder.Count - 1; i >= 0; --i)
        {
            PresentClient item = PresentDataHolder[i];
            if (item == present)
            {
                tmpID = PackUINT(item.presentId);
                PresentDataHolder.RemoveAt(i);
                HomelandUIMnger.ShowGiftCounts(GameManager.UserInfoMgr.GiftCount);
            }
        }
        return tmpID;
    }
    
    /// <summary>
    /// Removes every present marked taken, walking backwards so removals do not shift entries not
    /// yet checked. Returns their ids in reverse list order.
    /// </summary>
    public static List<PresentID> RemoveTokenPresent()
    {
        List<PresentID> tmpIDList = new List<PresentID>();
        for (int i = PresentDataHolder.Count - 1; i >= 0; --i)
        {
            PresentClient item = PresentDataHolder[i];
            if (item.CanBeRemoved())
            {
                tmpIDList.Add(PackUINT(item.presentId));
                PresentDataHolder.RemoveAt(i);
                HomelandUIMnger.ShowGiftCounts(GameManager.UserInfoMgr.GiftCount);
            }
        }
        return tmpIDList;
    }

    public static void ResetPresentInfo()
    {
        PresentDataHolder.Clear();
    }

    /// <summary>
    /// Puts a single 1 in the gift dialog state list when the list is missing or empty; a non-empty
    /// list is left as it is. LocalDataChange is set so the state can be saved.
    /// </summary>
    public static void DisposeNewGiftClient()
    {
        if (GameManager.UserInfoMgr.FuncGuideDlgStateDic.ContainsKey(giftType))
        {
            if (GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType].Count == 0)
            {
                List<int> dbContent = GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType];
                dbContent.Add(1);
                GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType] = dbContent;
            }
        }
        else
        {
            List<int> dbContent = new List<int>();
            dbContent.Add(1);
            GameManager.UserInfoMgr.FuncGuideDlgStateDic.Add(giftType, dbContent);
        }
        GameManager.UserInfoMgr.LocalDataChange = true;
    }

    public static void DisposeGiftEffect()
    {
        bool needEffect = false;
        if (GameManager.UserInfoMgr.FuncGuideDlgStateDic.ContainsKey(giftType)
           && GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType].Count > 0)
        {
            needEffect = true;
        }
    }

    /// <summary>
    /// Empties the gift dialog state list when it has entries, and marks local data as changed.
    /// Update calls this when LoadGiftZero is set.
    /// </summary>
    public static void ResetNewGiftClient()
    {
        if (GameManager.UserInfoMgr.FuncGuideDlgStateDic.ContainsKey(giftType)
            && GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType].Count > 0)
        {
            List<int> dbContent = GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType];
            
            dbContent.Clear();
            GameManager.UserInfoMgr.FuncGuideDlgStateDic[giftType] = dbContent;
            GameManager.UserInfoMgr.LocalDataChange = true;

        }

    }

    public static void LoadPresentRequest()
    {
        // The loading flag is set before the request is sent.
        IsLoadingPresentInfo = true;
        P_CZ_LoadPresentInfo_Req msgReq = new P_CZ_LoadPresentInfo_Req();
        GameManager.NetMgr.SendNetMessage(msgReq, false);
    }

    /// <summary>
    /// Credits gold, diamonds or stone through the GameManager instance and refreshes the resource
    /// numbers. Other reward types are not handled here.
    /// </summary>
    public void TakeReward(RewardContentInfo contentInfo)
    {
        UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
        int amount = (int)RewardUtils.GetRewardCount(contentInfo);
        RewardContentType type = (RewardContentType)contentInfo.rewardType.GetValue();
        switch (type)
        {
            case RewardContentType.RCT_GOLD:
                userInfoMgr.GainRes1(amount);
                HomelandUIMnger.RefreshResourceNums();
                break;
            case RewardContentType.RCT_DIAMOND:
                userInfoMgr.GainDiamond(amount);
                HomelandUIMnger.RefreshResourceNums();
                break;
            case RewardContentType.RCT_CRYSTAL:
                userInfoMgr.GainRes2(amount);
                HomelandUIMnger.RefreshResourceNums();
                break;
            case RewardContentType.RCT_ITEM:
            case RewardContentType.RCT_HERO:
            case RewardContentType.RCT_EXPERIENCE:
            default:
                break;
        }
    }

    public TakeRwdErrorCode TakeReward(RewardContentInfo rInfo, bool Force)
    {
        return TakeRwdErrorCode.FAILED;
    }

    public TakeRwdErrorCode TakeRwdMoney(RewardContentInfo rInfo, bool Force)
    {

        return TakeRwdErrorCode.FAILED;
    }

    /// <summary>
    /// Adds up the last used template's counts for non-hero and hero units. Entries that are null
    /// or missing from the unit table are skipped. For example, 20 soldiers and 0 heroes gives
    /// HasArmyNoHero.
    /// </summary>
    public BattlePopulationTypeEnum CheckAttackBattleArmyNum()
    {
        int normalArmyNum = 0;
        int heroArmyNum = 0;

        foreach (var unit in GameManager.UserInfoMgr.LastUseCombatArmyTemplate)
        {
            if (null != unit)
            {
                ushort unitIndex = unit.unitIndex.GetValue();
                UnitBaseInfo unitInfo = UnitBaseInfo_Reader.getInstance().getInfo(unitIndex);
                if (null != unitInfo)
                {
                    if (unitInfo.unitType.GetValue() != (int)UnitsType_Enum.UnitsType_Hero)
                    {
                        normalArmyNum += unit.num.GetValue();
                    }
                    else
                    {
                        heroArmyNum += unit.num.GetValue();
                    }
                }
            }
        }

        MyDebug.FmLogW("CheckAttackBattleArmyNum:armyNum[{0}],heroNum[{1}]", normalArmyNum, heroArmyNum);

        if (0 == normalArmyNum && 0 == heroArmyNum)
        {
            return BattlePopulationTypeEnum.NoArmyNoHero;
        }
        else if (0 == normalArmyNum)
        {
            return BattlePopulationTypeEnum.NoArmyHasHero;
        }
        else if (0 == heroArmyNum)
        {
            return BattlePopulationTypeEnum.HasArmyNoHero;
        }
        else
        {
            return BattlePopulationTypeEnum.HasArmyHasHero;
        }
    }

    /// <summary>
    /// Removes punctuation, whitespace and double quotes, then searches the result for each
    /// forbidden table entry. Removing the separators catches words split by them: "b.a.d" is
    /// checked as "bad".
    /// </summary>
    public bool TestIsForbiddenString(string testString)
    {
        MyDebug.FmLogW("time 0:{0}", Time.realtimeSinceStartup);
        string _replacePattern = "[~`!@#$%^&*()_\\-+=|\\':;?/>.<, \\}\\]\\{\\[\\t\\r\\n]";
        string _string = System.Text.RegularExpressions.Regex.Replace(testString, _replacePattern, string.Empty);
        _string = _string.Replace("\"", string.Empty);

        Hashtable forbiddenStringTable = ForbiddenStringInfoC_Reader.getInstance().getData();
        foreach (DictionaryEntry item in forbiddenStringTable)
        {
            ForbiddenStringInfoC forbiddenStringInfoC = (ForbiddenStringInfoC)item.Value;
            // The first match returns true. The table is a Hashtable, so the order of entries is
            // not defined.
            if (_string.IndexOf(forbiddenStringInfoC.value.GetValue()) != -1)
            {
                MyDebug.FmLogW("ForbiddenStringInfoC:{0}", forbiddenStringInfoC.value.GetValue());
                return true;
            }
        }

        return false;
    }

    public enum ModifyNickNameResult
    {
        MNNR_OK,
        MNNR_NO_CONTENT,
        MNNR_EXCEED_MAX_LENGTH,
        MNNR_BE_FORBIDDEN,
        MNNR_CONN_FAIL
    }

    string mNicknameCandidate;

    /// <summary>
    /// Checks the UTF-8 byte length first, then emptiness, then forbidden words, and only then
    /// sends the change request. MNNR_OK means the request was sent, not that the server accepted
    /// it. The name is kept in mNicknameCandidate for ApplyNickNameChange.
    /// </summary>
    public ModifyNickNameResult ModifyNickName(string name)
    {
        byte[] byteLen = System.Text.Encoding.GetEncoding("utf-8").GetBytes(name);
        if (byteLen.Length > NickNameMaxLength)
        {
            return ModifyNickNameResult.MNNR_EXCEED_MAX_LENGTH;
        }
        else if (byteLen.Length == 0)
        {
            return ModifyNickNameResult.MNNR_NO_CONTENT;
        }
        else if (TestIsForbiddenString(name))
        {
            return ModifyNickNameResult.MNNR_BE_FORBIDDEN;
        }
        P_CZ_ModifyCharNickName_Req ReqMsg = new P_CZ_ModifyCharNickName_Req();
        ReqMsg.nickName.SetValue(name);
        GameManager.NetMgr.SendNetMessage(ReqMsg, false);
        mNicknameCandidate = name;
        return ModifyNickNameResult.MNNR_OK;
    }
    /// <summary>
    /// Copies the last requested name into MyNickName on the GameManager instance. The on-screen
    /// name is updated only while the homeland state is active.
    /// </summary>
    public void ApplyNickNameChange()
    {
        
                GameManager.UserInfoMgr.MyNickName = mNicknameCandidate;
                if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand)
                {
                    UI_HomeLand_Manager.SetPlayerName_Name(HomelandUIMnger.UiOwnerHomeLand, mNicknameCandidate);
                }
    }
	public void ReqCharItemPacket()
	{
		ItemPacket itemPacket = ItemPacketPool.getInstance().findPackage( (byte)ItemPacketType.IPT_CHARACTER, MyCharID);
		// Asks the server for the character's item packet.
		Message.Message_Item.SendListItemPacket(inch.dramevo.ItemPacketType.IPT_CHARACTER, MyCharID);
	}

    public ItemPacket getHeroItemPacket(uint heroInstID)
    {
        ItemPacket retPak = ItemPacketPool.getInstance().findPackage((byte)inch.dramevo.ItemPacketType.IPT_HERO, heroInstID);
        return retPak;
    }

	ItemPacket m_userItemPacket = null;


	public ItemPacket getUserItemPacket()
	{
		ItemPacketType pktType = ItemPacketType.IPT_CHARACTER;
		byte pktTypeByte = (byte)pktType;
		uint id = MyCharID;
		// Looks the packet up on every call and keeps the last result in m_userItemPacket.
		m_userItemPacket = ItemPacketPool.getInstance().findPackage(pktTypeByte, id);
		return m_userItemPacket;
	}
	// typeID 是道具的标准ID
	public uint getUserItemCount(uint typeID)
	{
		Item[] items = getUserItemPacket().getAllItem();
		if (null == items)
		{
			return 0;
		}
		foreach (Item item in items)
		{
            if (null == item)
            {
                continue;
            }
			if (item.typeID.GetValue() == typeID)
			{
				return item.count.GetValue();
			}
		}
		return 0;
	}

    public uint getUserItemCountByPos(ushort pos)
    {
        // Returns 0 for an empty slot.
        Item item = getUserItemPacket().getItemAt(pos);
        if (null == item)
        {
            return 0;
        }
        return item.count.GetValue();
    }


	public uint getRuneStoneTypeId()
	{
		return 7002;
	}

	public uint getLuckyStoneTypeId()
	{
		return 7001;
	}

    public bool hasReachMaxStage(int evolveStage)
    {
        // Stages from 4 upward count as the maximum evolve stage.
        return evolveStage >= 4;
    }

    public void OnItemPacketReady(byte type, uint id)
    {
        // Any packet that becomes ready runs the pending hero exchange callback while its flag is
        // set.
        if (Message.Message_Hero.ExchangeCallBack)
        {
            Message.Message_Hero.ExchangeHeroCallBack();
        }
    }

    public void OnItemPacketInited(byte type, uint id)
    {
        // A newly initialised character packet resets the equipment and scroll views built from
        // it.
        if (type == (byte)(int)ItemPacketType.IPT_CHARACTER)
        {
            UserEquipPacket.getInstance().ResetUserPackEquip();
            UserScrollPacket.getInstance().ResetUserScrollPack();
        }
    }
    public void OnItemInsert(byte type, uint id, Item item)
    {
        // Character equipment is announced and added to the equipment view, and character scrolls
        // are added to the scroll view. Hero equipment is only announced.
        ItemCategory category = (ItemCategory)item.data.category.GetValue();
        switch ((ItemPacketType)type)
        {
            case ItemPacketType.IPT_CHARACTER:
                switch (category)
                {
                    case ItemCategory.IC_EQUIPMENT:
                        HomelandUIMnger.BroadCast("OnGetEquipment", new object[] { item, type, id });
                        UserEquipPacket.getInstance().InsertEquip(item);
                        break;

                    case ItemCategory.IC_SCROLL:
                        UserScrollPacket.getInstance().InsertScroll(item);
                        break;
                }
                break;

            case ItemPacketType.IPT_HERO:
                switch (category)
                {
                    case ItemCategory.IC_EQUIPMENT:
                        HomelandUIMnger.BroadCast("OnGetEquipment", new object[] { item, type, id });
                        break;
                }
                break;
        }
    }
    public void OnItemRemove(byte type, uint id, Item item)
    {
        // For character packets, both views are asked to remove the item whatever its category.
        if (type == (byte)(int)ItemPacketType.IPT_CHARACTER)
        {
            UserEquipPacket.getInstance().RemoveEquip(item);
            UserScrollPacket.getInstance().RemoveScroll(item);
        }
    }
    public void OnItemUpdate(byte type, uint id, Item oldItem, Item newItem)
    {
        if (type == (byte)(int)ItemPacketType.IPT_CHARACTER)
        {
            // The category of the new item decides which view is updated.
            ItemCategory category = (ItemCategory)newItem.data.category.GetValue();
            switch (category)
            {
                case ItemCategory.IC_EQUIPMENT:
                    UserEquipPacket.getInstance().UpdateEquip(newItem);
                    break;

                case ItemCategory.IC_SCROLL:
                    UserScrollPacket.getInstance().UpdateScroll(newItem);
                    break;
            }
        }
    }

    public QuestController GetQuestController()
    {
        return QuestController.GetInstance();
    }
    public AchievementController GetAchievementController()
    {
        return AchievementController.GetInstance();
    }

    public byte GetBuildingLevel(ushort buildType)
    {
        // Returns the level of the first building of the type, not the highest;
        // GetBuildingTypeMaxLevel gives the highest.
        foreach (BuildingInfo buildInfoItem in MyBuildInfo)
        {
            if (buildInfoItem.type.GetValue() == buildType)
            {
                byte level = buildInfoItem.level.GetValue();
                return level;
            }
        }
        return 0;
    }

    public void AddBuilding(ushort buildType, ushort slotIndex, byte level)
    {
        // Does nothing when a building of this type already exists. Otherwise it adds one whose id
        // is the type value.
        foreach (BuildingInfo buildInfoItem in MyBuildInfo)
        {
            if (buildInfoItem.type.GetValue() == buildType)
            {
                return;
            }
        }
        BuildingInfo addC = new BuildingInfo();

        addC.id.SetValue(buildType);
        addC.type.SetValue(buildType);
        addC.level.SetValue(level);
        addC.slotIndex.SetValue(slotIndex);
        MyBuildInfo.Add(addC);
    }

    /// <summary>
    /// The player who colonised this player, with governor details that arrive only after
    /// RequestGovernorInfo. IsPending stays true from the request until Set.
    /// </summary>
    public class ClientColonizerInfo
    {
        public ColonizedInfo Info;
        public bool IsPending;
        public Hero Governor;
        public uint Score;
        public uint Power;

        public ClientColonizerInfo(ColonizedInfo info)
        {
            Info = info;
            IsPending = false;
            Governor = null;
            Score = 0;
            Power = 0;
        }

        public void RequestGovernorInfo()
        {
            IsPending = true;
            P_CZ_WatchColonizedHero_Req p = new P_CZ_WatchColonizedHero_Req();
            GameManager.NetMgr.SendNetMessage(p, false);
        }
        public void Set(Hero hero, uint power, uint score)
        {
            IsPending = false;
            Governor = hero;
            Power = power;
            Score = score;
        }
    }

    /// <summary>
    /// A colony this player holds. IsPending is set while a revoke is in flight, and IsExpired once
    /// the colony is lost.
    /// </summary>
    public class ClientColonyInfo
    {
        public bool IsExpired;
        public bool IsPending;
        public int EndTime;
        public ColonizeInfo Info;
        public ClientColonyInfo(ColonizeInfo ci)
        {
            IsExpired = false;
            IsPending = false;
            Info = ci;
        }
        public void SendRevokeMessage()
        {
            IsPending = true;
            // The end time is recorded when the revoke is sent, and LostColony later uses it to
            // work out the colony's duration.
            EndTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            P_CM_RevokeColonize_Req p = new P_CM_RevokeColonize_Req();
            p.ColonizeHeroID.SetValue(Info.heroID.GetValue());
            GameManager.NetMgr.SendNetMessage(p, false);
        }
    }

    bool mColonized = false;
    public bool IsColonized
    {
        get
        {
            return mColonized;
        }
    }

    ClientColonizerInfo mColonizerInfo = null;
    public ClientColonizerInfo ColonizerInfo
    {
        get
        {
            return mColonizerInfo;
        }
    }

    List<ClientColonyInfo> mColonyInfos = null;
    public List<ClientColonyInfo> ColonyInfos
    {
        get
        {
            return mColonyInfos;
        }
    }

    public void RefreshColonyData(P_MC_LoadColonizeData_Ntf notify)
    {
        // Any nonzero value means colonised.
        mColonized = !(notify.colonized.GetValue() == 0);
        // The colonizer info is always replaced, and the colony list is cleared and refilled from
        // the notice.
        mColonizerInfo = new ClientColonizerInfo(notify.colonizedInfo);
        if (mColonyInfos == null)
        {
            mColonyInfos = new List<ClientColonyInfo>();
        }
        else
        {
            mColonyInfos.Clear();
        }
        foreach (ColonizeInfo info in notify.infos)
        {
            mColonyInfos.Add(new ClientColonyInfo(info));
        }
    }

    /// <summary>
    /// For each colony that is active and not already pending, a revoke is sent once more than
    /// 28800 has passed since its start time in server time. IsPending then stops repeats. The
    /// player's own colonised state is ended locally after the same span, and only that case
    /// returns true.
    /// </summary>
    bool ValidateColonyData()
    {
        int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        if (mColonyInfos != null)
        {
            foreach (ClientColonyInfo item in mColonyInfos)
            {
                if (item.IsExpired || item.IsPending)
                {
                    continue;
                }
                if (now - item.Info.startTime.GetValue() > 28800)
                {
                    item.SendRevokeMessage();
                }
            }
        }
        bool validated = false;
        // mColonized is set only together with a non-null mColonizerInfo (see BeColonized and
        // RefreshColonyData).
        if (mColonized && now - mColonizerInfo.Info.startTime.GetValue() > 28800)
        {
            mColonized = false;
            validated = true;
        }
        return validated;
    }
    void UpdateColonyData()
    {
        // The colony UI is told about the change only when the player's own colonised state has
        // just ended.
        if (ValidateColonyData())
        {
            HomelandUIMnger.BroadCast("OnColonyUpdate");
        }
    }

    /// <summary>
    /// Replaces any record for the same hero with a new one. The new record's owner id and nickname
    /// come from DefRoleID and DefNickName, the opponent being viewed, and its start time comes
    /// from the acknowledgement. The hero is then put in state 3.
    /// </summary>
    public void GainColony(P_ZC_Colonize_Ack ack)
    {
        uint heroId = ack.heroID.GetValue();
        if (mColonyInfos == null)
        {
            mColonyInfos = new List<ClientColonyInfo>();
        }
        else
        {
            int count = mColonyInfos.Count;
            int i = 0;
            for (; i < count; ++i)
            {
                if (mColonyInfos[i].Info.heroID.GetValue() == heroId)
                {
                    break;
                }
            }
            if (i < count)
            {
                mColonyInfos.RemoveAt(i);
            }
        }
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        ColonizeInfo info = new ColonizeInfo();
        info.heroID.SetValue(heroId);
        info.charID.SetValue(userInfo.DefRoleID.GetValue());
        info.nickName.SetValue(userInfo.DefNickName.GetValue());
        info.startTime.SetValue(ack.startTime.GetValue());
        mColonyInfos.Add(new ClientColonyInfo(info));
        Hero hero = GetHeroInfoByInstanceID(heroId);
        hero.heroState.SetValue(3);
    }

    /// <summary>
    /// On success, the colony is marked expired and the hero goes back to state 0. A popup reports
    /// whether the colony lasted at least 3600: with a start time of 1000 and an end time of 5000,
    /// the span of 4000 is enough. A forced loss takes the current time as its end time, while a
    /// revoke keeps the time SendRevokeMessage recorded. A failure only clears IsPending.
    /// </summary>
    public void LostColony(uint heroId, bool beForced, bool success)
    {
        foreach (ClientColonyInfo item in mColonyInfos)
        {
            if (item.Info.heroID.GetValue() == heroId)
            {
                item.IsPending = false;
                if (success)
                {
                    item.IsExpired = true;
                    if (beForced)
                    {
                        item.EndTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
                    }
                    Hero hero = GetHeroInfoByInstanceID(heroId);
                    hero.heroState.SetValue(0);

                    int totalCost = item.EndTime - item.Info.startTime.GetValue();
                    HomelandUIMnger.PopupUIMgr.GetQuestCompletePopup().Addinfo_ColonizationEnd(hero.unitIndex.GetValue(), beForced, totalCost >= 3600);
                    HomelandUIMnger.BroadCast("OnColonyUpdate");
                    ArmyTemplateGUICtrl.Instance.OnColonyLost(heroId);
                }
                break;
            }
        }
    }

    public void BeColonized(P_MC_Colonized_Ntf notify)
    {
        // The notice may come before the colony data.
        if (mColonizerInfo == null)
        {
            mColonizerInfo = new ClientColonizerInfo(new ColonizedInfo());
        }
        mColonized = true;
        mColonizerInfo.Info.charID.SetValue(notify.charID.GetValue());
        mColonizerInfo.Info.nickName.SetValue(string.Empty); // no nick name info in notification
        mColonizerInfo.Info.heroID.SetValue(notify.heroID.GetValue());
        mColonizerInfo.Info.heroType.SetValue(0); // no hero type info in notification
        mColonizerInfo.Info.startTime.SetValue(notify.startTime.GetValue());
        HomelandUIMnger.BroadCast("OnColonyUpdate");
    }

    public void Independent(bool success)
    {
        if (success)
        {
            BeIndependent();
        }
    }

    public void BeIndependent()
    {
        if (mColonized)
        {
            mColonized = false;
            HomelandUIMnger.BroadCast("OnColonyUpdate");
        }
    }
    /// <summary>
    /// Each pass searches only below the last removed index, so the list is scanned once from the
    /// end while every expired colony is removed.
    /// </summary>
    public void RemoveExpiredColony()
    {
        if (mColonyInfos != null)
        {
            int index = mColonyInfos.Count;
            int found;
            do
            {
                found = -1;
                for (int i = index - 1; i >= 0; --i)
                {
                    if (mColonyInfos[i].IsExpired)
                    {
                        found = i;
                        break;
                    }
                }
                if (found >= 0)
                {
                    index = found;
                    mColonyInfos.RemoveAt(found);
                }
            } while (found >= 0);
        }
    }

    /// <summary>
    /// Only colonies that have not expired count.
    /// </summary>
    public bool CheckHaveColony(uint colonyCharId)
    {
        if (mColonyInfos != null)
        {
            foreach (ClientColonyInfo item in mColonyInfos)
            {
                if (item.IsExpired)
                {
                    continue;
                }
                if (item.Info.charID.GetValue() == colonyCharId)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public ClientColonyInfo GetColonyInfoByHeroInstanceId(uint heroIId)
    {
        if (mColonyInfos != null)
        {
            foreach (ClientColonyInfo item in mColonyInfos)
            {
                if (item.IsExpired)
                {
                    continue;
                }
                if (item.Info.heroID.GetValue() == heroIId)
                {
                    return item;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Returns start time + 28800 for an active colony. A hero without one gets the current server
    /// time, so the time remaining is 0.
    /// </summary>
    public int GetColonizationEndTime(uint heroId)
    {
        if (mColonyInfos != null)
        {
            foreach (ClientColonyInfo item in mColonyInfos)
            {
                if (item.IsExpired)
                {
                    continue;
                }
                if (item.Info.heroID.GetValue() == heroId)
                {
                    return item.Info.startTime.GetValue() + 28800;
                }
            }
        }
        return GameManager.TimeMgr.GetNowTimeBaseOnServer();
    }

    /// <summary>
    /// The recovery interval is reloaded from the global table on every reset; the maximum comes
    /// from RecalcCastleLevel.
    /// </summary>
    public void ResetPveStamina(int value, long calcStartTime)
    {
        PveStamina.CurrentValue = value;
        PveStamina.LastRecTime = calcStartTime;
        PveStamina.RecInterval = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_PveRecoverCD);
        HomelandUIMnger.BroadCast("OnPveStaminaUpdate");
    }

    /// <summary>
    /// Adds the stamina recovered since the last recovery, capped so it never passes the maximum,
    /// and reports to the server exactly the amount added. A full stamina bar adds nothing.
    /// </summary>
    public void UpdatePveStaminaData()
    {
        int margin = PveStamina.GetMargin();
        if (margin > 0)
        {
            long now = GameManager.TimeMgr.GetNowTime();
            int increase = PveStamina.GetIncrement(now);
            if (increase > 0)
            {
                if (increase > margin)
                {
                    increase = margin;
                }
                PveStamina.Increase(increase);
                Message.Message_Battle.RecoverPveStamina(increase);
            }
        }
    }

    public int CalcPveStaminaRestoreTime()
    {
        long now = GameManager.TimeMgr.GetNowTime();
        // Seconds until PVE stamina is full, counted from the current time.
        return PveStamina.GetFullCountDown(now);
    }

    /// <summary>
    /// Also reloads the maximum, cost and gem price from the global table; unlike PVE, the maximum
    /// does not depend on the castle level.
    /// </summary>
    public void ResetPvpStamina(int value, long calcStartTime)
    {
        PvpStamina.CurrentValue = value;
        PvpStamina.LastRecTime = calcStartTime;

        PvpStamina.RecInterval = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_PvpRecoverCD);
        PvpStamina.MaxValue = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_PvpFullStamina);
        PvpStmConsumption = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_PvpConsumption);
        PvpStmPriceInGem = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_PvpSecPerDiamond);
    }

    public void UpdatePvpStaminaData()
    {
        int margin = PvpStamina.GetMargin();
        if (margin > 0)
        {
            long now = GameManager.TimeMgr.GetNowTime();
            int increase = PvpStamina.GetIncrement(now);
            if (increase > 0)
            {
                if (increase > margin)
                {
                    increase = margin;
                }
                PvpStamina.Increase(increase);
                Message.Message_Battle.RecoverPvpStamina(increase);
            }
        }
    }

    public void ConsumePvpStamina()
    {
        // Recovery is counted first, so stamina earned up to now is added before the cost is
        // taken.
        this.UpdatePvpStaminaData();

        int consumption;
        if (GameManager.UserInfoMgr.HasCharacterBuff(CharacterBuffType.CBT_PVPSTAMINA))
        {
            CommodityInfoC commodityInfoC = CommodityInfoC_Reader.getInstance().getInfo(2);
            // While the PvP stamina buff is active, the cost is scaled by the percentage in row 2
            // of the commodity table, with integer division. A cost of 10 and a value of 50 give
            // 5.
            consumption = PvpStmConsumption * (int)commodityInfoC.value.GetValue() / 100;
        }
        else
        {
            consumption = PvpStmConsumption;
        }

        // If the bar was full, the recovery clock restarts now, so time spent at full does not
        // count toward recovery.
        if (PvpStamina.GetMargin() == 0)
        {
            PvpStamina.LastRecTime = GameManager.TimeMgr.GetNowTime();
        }
        PvpStamina.CurrentValue -= consumption;

        Message.Message_Battle.ReducePvpStamina();
    }

    /// <summary>
    /// Gems = time to full ÷ PvpStmPriceInGem, rounded up. For example, 125 seconds at 60 gives 3.
    /// A full bar costs 0, and both countdowns are returned through the out parameters.
    /// </summary>
    public int CalcPvpStaminaGemCost(out int timeToFull, out int timeToNext)
    {
        long now = GameManager.TimeMgr.GetNowTime();

        timeToNext = PvpStamina.GetNextCountDown(now);
        timeToFull = PvpStamina.GetFullCountDown(now);

        if (timeToFull > 0)
        {
            return Mathf.CeilToInt((float)timeToFull / PvpStmPriceInGem);
        }

        return 0;
    }

    // ==============Instance&Level Start=======

    Dictionary<uint, byte> mInstLevelMap = new Dictionary<uint, byte>();

    /// <summary>
    /// Maps every normal and hard instance id to its level id. An instance id listed twice makes
    /// Add throw.
    /// </summary>
    private void InitInstanceLevelDataMap()
    {
        InstanceLevelInfoC_Reader levelReader = InstanceLevelInfoC_Reader.getInstance();
        IDictionaryEnumerator enumerator = levelReader.getData().GetEnumerator();
        while (enumerator.MoveNext())
        {
            InstanceLevelInfoC levelInfo = enumerator.Value as InstanceLevelInfoC;
            byte levelId = levelInfo.id.GetValue();
            foreach (DWORD instanceId in levelInfo.normalInstanceList)
            {
                mInstLevelMap.Add(instanceId.GetValue(), levelId);
            }
            foreach (DWORD instanceId in levelInfo.hardInstanceList)
            {
                mInstLevelMap.Add(instanceId.GetValue(), levelId);
            }
        }
    }

    private bool HasInitedStartLv()
    {
        return mHasInitedStartLv;
    }

    private void MarkStartLvInited()
    {
        mHasInitedStartLv = true;
    }

    /// <summary>
    /// Overwrites the start level directly, whatever HasInitedStartLv says.
    /// </summary>
    public void SetStartLv(byte lv)
    {
        mStartLv = lv;
    }

    public byte GetStartLv()
    {
        return mStartLv;
    }

    /// <summary>
    /// Clears the captured start level; Update captures it again on the next role-instance update.
    /// </summary>
    public void ResetStartLv()
    {
        mHasInitedStartLv = false;
        mStartLv = 0;
    }

    public bool GetIsInFaildPassInstance()
    {
        return mIsInFaildPassInstance;
    }

    public void SetIsInFaildPassInstance(bool val)
    {
        mIsInFaildPassInstance = val;
    }

    public bool GetIsFaildPassInstance()
    {
        return mIsFaildPassInstance;
    }

    public void SetIsFaildPassInstance(bool val)
    {
        mIsFaildPassInstance = val;
    }

    public bool GetIsWinInstance()
    {
        return mIsWinInstance;
    }

    public void SetIsWinInstance(bool val)
    {
        mIsWinInstance = val;
    }

    public bool GetGuideUpgradeCastle()
    {
        return mGuideUpgradeCastle;
    }

    public void SetGuideUpgradeCastle(bool val)
    {
        mGuideUpgradeCastle = val;
    }

    public bool GetGuideEnhanceUnit()
    {
        return mGuideEnhanceUnit;
    }

    public void SetGuideEnhanceUnit(bool val)
    {
        mGuideEnhanceUnit = val;
    }

    public bool GetGuideProduceEquipment()
    {
        return mGuideProduceEquipment;
    }

    public void SetGuideProduceEquipment(bool val)
    {
        mGuideProduceEquipment = val;
    }

    public bool GetGuideEnhanceEquip()
    {
        return mGuideEnhanceEquip;
    }

    public void SetGuideEnhanceEquip(bool val)
    {
        mGuideEnhanceEquip = val;
    }

    public bool GetGuideUpgradeSmithy()
    {
        return mGuideUpgradeSmithy;
    }

    public void SetGuideUpgradeSmithy(bool val)
    {
        mGuideUpgradeSmithy = val;
    }

    public bool GetGuideUpgradeExclusiveEquip()
    {
        return mGuideUpgradeExclusiveEquip;
    }

    public void SetGuideUpgradeExclusiveEquip(bool val)
    {
        mGuideUpgradeExclusiveEquip = val;
    }

    /// <summary>
    /// Turns all six guide flags on or off together.
    /// </summary>
    public void SetFenreBexGuideActive(bool IsPush)
    {
        SetGuideUpgradeCastle(IsPush);
        SetGuideEnhanceUnit(IsPush);
        SetGuideProduceEquipment(IsPush);
        SetGuideEnhanceEquip(IsPush);
        SetGuideUpgradeSmithy(IsPush);
        SetGuideUpgradeExclusiveEquip(IsPush);
    }

    /// <summary>
    /// Pushes the guide action for each guide flag that is set, always in this order.
    /// </summary>
    public void PushFailedInstancePassAction()
    {
        if (GetGuideUpgradeCastle())
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpgradeCastleAction();
        }
        if (GetGuideEnhanceUnit())
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushEnhanceUnitAction();
        }
        if (GetGuideProduceEquipment())
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceHeroEquipmentAction();
        }
        if (GetGuideEnhanceEquip())
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceExhanceEquip();
        }
        if (GetGuideUpgradeSmithy())
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceUpgradeSmithy();
        }
        if (GetGuideUpgradeExclusiveEquip())
        {
            QuestObjectParam questParam = new QuestObjectParam();
            questParam.type.SetValue(62);
            questParam.body = new QuestObjectParam.BODY();
            questParam.body.exclusiveEquipLevel = new QuestObjectParam.BODY.ExclusiveEquipLevel();
            questParam.body.exclusiveEquipLevel.itemType.SetValue(1u);
            questParam.body.exclusiveEquipLevel.level.SetValue(1);
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushExclusiveEquipLevel(questParam);
        }
    }

    public byte GetInstanceLevelSoFar()
    {
        return mInstanceLevelSoFar;
    }

    public ushort GetInstanceIDSoFar()
    {
        return mInstanceIDSoFar;
    }

    public void SetInstanceIDSoFar(ushort id)
    {
        mInstanceIDSoFar = id;
    }

    public byte GetInstanceLevelLastPass()
    {
        return mInstaceLevelLastPass;
    }

    public void SetInstanceLevelLastPass(byte val)
    {
        mInstaceLevelLastPass = val;
    }

    /// <summary>
    /// The number of level rows in the instance level table.
    /// </summary>
    public int GetInstanceLvCount()
    {
        return InstanceLevelInfoC_Reader.getInstance().getData().Count;
    }

    /// <summary>
    /// Counts only normal instances; hard instances are not included.
    /// </summary>
    public int GetAllInstanceCount()
    {
        int total = 0;
        IDictionaryEnumerator enumerator = InstanceLevelInfoC_Reader.getInstance().getData().GetEnumerator();
        while (enumerator.MoveNext())
        {
            InstanceLevelInfoC levelInfo = enumerator.Value as InstanceLevelInfoC;
            total += levelInfo.normalInstanceList.Count;
        }
        return total;
    }

    /// <summary>
    /// With no progress records, the level is 1. Otherwise it walks the levels in order and keeps
    /// the id of each level that has at least one unlocked normal instance, stopping at the first
    /// level with none. If levels 1 and 2 have an unlocked instance and level 3 has none, the
    /// result is 2. If even the first level has none, the previous value stays.
    /// </summary>
    public void ReCalculateMaxProgress()
    {
        List<RoleInstanceInfo> roleInstances = RoleInstanceInfoList;
        if (roleInstances == null)
        {
            return;
        }
        if (roleInstances.Count == 0)
        {
            mInstanceLevelSoFar = 1;
        }
        else
        {
            // The levels are walked in level order (sorted by id), whatever order the table's hash
            // keeps them in.
            IDictionaryEnumerator enumerator = new SortedList(InstanceLevelInfoC_Reader.getInstance().getData()).GetEnumerator();
            while (enumerator.MoveNext())
            {
                InstanceLevelInfoC levelInfo = enumerator.Value as InstanceLevelInfoC;
                bool hasUnlocked = false;
                foreach (DWORD instanceId in levelInfo.normalInstanceList)
                {
                    if (CheckInstanceLockState(instanceId.GetValue()) == InstanceLockState.ILS_OK)
                    {
                        hasUnlocked = true;
                        break;
                    }
                }
                if (hasUnlocked)
                {
                    mInstanceLevelSoFar = levelInfo.id.GetValue();
                }
                else
                {
                    break;
                }
            }
        }
    }

    public byte GetLevelIDByInstanceID(uint InstanceID)
    {
        // The indexer throws for an instance id missing from the level table.
        return mInstLevelMap[InstanceID];
    }

    public bool IsInstancePassed(uint instanceID)
    {
        // An instance counts as passed once its record shows at least one win.
        RoleInstanceInfo ri = RoleInstanceInfoList.Find((info)=>info.instanceID.GetValue() == instanceID);
        if (ri != null && ri.winTimes.GetValue() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds the given number of times to the record's challengeTimes. A record for the instance
    /// must already exist.
    /// </summary>
    public void SetInstancePassedTimes(uint instanceID, uint times)
    {
        RoleInstanceInfo ri = RoleInstanceInfoList.Find((info) => info.instanceID.GetValue() == instanceID);
        uint originTimes = ri.challengeTimes.GetValue();
        ri.challengeTimes.SetValue(originTimes + times);
    }

    public InstanceLockState CheckInstanceLockState(uint instanceID)
    {
        InstanceBaseInfoC bi = InstanceBaseInfoC_Reader.getInstance().getInfo((int)instanceID);
        return CheckInstanceLockState(bi);
    }

    /// <summary>
    /// The previous instance is checked first, then the castle level. A previous id of 0 means
    /// there is no previous instance.
    /// </summary>
    public InstanceLockState CheckInstanceLockState(InstanceBaseInfoC instBaseInfo)
    {
        uint preInstId = instBaseInfo.PreInstanceID.GetValue();
        if (preInstId != 0 && !IsInstancePassed(preInstId))
        {
            return InstanceLockState.ILS_PREINSTANCE_NOT_PASSED;
        }
        byte stckCastleLv = instBaseInfo.NeedCastleLv.GetValue();
        if (CastleLv < stckCastleLv)
        {
            return InstanceLockState.ILS_HIGHER_CASTLELV_NEEDED;
        }
        return InstanceLockState.ILS_OK;
    }

    public InstanceChallengeType GetInstanceChallengeTypeByID(uint instanceID)
    {
        InstanceBaseInfoC bi = InstanceBaseInfoC_Reader.getInstance().getInfo((int)instanceID);
        // Reads the challenge type straight from the instance's base table row.
        InstanceChallengeType challengeType = (InstanceChallengeType)bi.InstanceChallengeType.GetValue();
        return challengeType;
    }

    uint mTodayRechargeTotal = 0;
    uint mVipTotalCash = 0;
    public uint GetTodayRechargetTotal()
    {
        return mTodayRechargeTotal;
    }
    public void SetTodayRechargetTotal(uint value)
    {
       mTodayRechargeTotal = value;
    }
    public uint GetVipTotalCash()
    {
        return mVipTotalCash;
    }
    public void SetVipTotalCash(uint value)
    {
        mVipTotalCash = value;
    }

    /// <summary>
    /// Adds to the stored VIP cash total.
    /// </summary>
    public void AddInVipTotalCash(uint value)
    {
        mVipTotalCash += value;
    }

    public int GetShieldNextRefreshTime()
    {
        return mShieldNextRefreshTime;
    }

    public void SetShieldNextRefreshTime(int time)
    {
        mShieldNextRefreshTime = time;
    }

    /// <summary>
    /// Hides the event button effect, then returns as soon as any claimable reward is found: a
    /// finished daily quest not yet claimed, a single recharge matching its amount and not yet
    /// joined, or a cumulative recharge total reached and not yet taken.
    /// </summary>
    public void CheckEventEffect()
    {
        GameObject res = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        UI_HomeLand_Manager.SetEvent_button_Effect_Dispaly(res, false);
        QuestController questController = QuestController.GetInstance();
        JokerConfig.ActivityControl activityController = JokerConfig.ActivityControl.GetInstance();
        QuestObjectProcess.ProgressHandler questProcess = QuestObjectProcess.ProgressHandler.GetInstance();
        {
            // 检查每日任务奖励是否可以领取
            foreach (QuestClientData daily in questController.GetQuestList(QuestType.QT_DAILY).Values)
            {
                QuestClientObject daily0 = daily.GetData()[0];
                // A daily quest is finished when the progress of its first objective is exactly
                // 100.
                bool read = (questProcess.GetProcess(daily0) == 100);
                bool hasTaken = daily.HasTakenReward();
                bool attention = read && !hasTaken;
                if (attention)
                {
                    return;
                }
            }
        }

        {
            // 检查单笔充值奖励是否可以领取
            LinkedList<JokerConfig.ActivityObject> objs = activityController.GetActivity(ActivityType.AT_RECHARGE);
            foreach (JokerConfig.ActivityRechargeOnceObject obj in objs)
            {
                ActivityParameter.RechargeOnce param = obj.GetParameter() as ActivityParameter.RechargeOnce;
                int current = 0;
                // A single recharge counts only when the recorded amount equals the required
                // amount exactly.
                if (param.Item.count == (int)obj.GetRechargeRecord())
                {
                    current = 1;
                }
                int requirement = 1;
                bool hasTaken = obj.GetJoinCount() >= 1;
                bool attention = current >= requirement && !hasTaken;
                if (attention)
                {
                    return;
                }
            }
        }

        {
            // 检查累计充值奖励是否可以领取
            LinkedList<JokerConfig.ActivityObject> objs = activityController.GetActivity(ActivityType.AT_RECHARGETOTAL);
            foreach (JokerConfig.ActivityRechargeTotalObject obj in objs)
            {
                ActivityParameter.RechargeTotal param = obj.GetParameter() as ActivityParameter.RechargeTotal;
                // A cumulative recharge qualifies once the recorded total reaches the required
                // count.
                int current = (int)obj.GetRechargeRecord();
                int requirement = param.Item.count;
                bool hasTaken = obj.GetTimes() >= 1;
                bool attention = current >= requirement && !hasTaken;
                if (attention)
                {
                    return;
                }
            }
        }
    }

    // ============CharBuffStatus Handle============
    time_t[] charBuffStatusMap = new time_t[4];

    /// <summary>
    /// Creates the four buff end times, all set to 0.
    /// </summary>
    void InitCharBuffStatusMap()
    {
        for (int i = 0; i < 4; i++ )
        {
            charBuffStatusMap[i] = new time_t();
            charBuffStatusMap[i].SetValue(0);
        }
    }

    /*************
     * varify if the char buff is valid
     ************/
    public bool HasCharacterBuff(CharacterBuffType buffType)
    {
        // A buff is active while its end time has not passed the current server time.
        long charBuffTime = charBuffStatusMap[(int)buffType].GetValue();
        return charBuffTime >= GameManager.TimeMgr.GetNowTimeBaseOnServer();
    }

    /***********
     * get char buff by buff type
     **********/
    public time_t GetCharacterBuffByType(CharacterBuffType type)
    {
        // Returns the stored time object itself, not a copy of its value.
        return charBuffStatusMap[(int)type];
    }

    private void ResetCharBuff()
    {
        for (int i = 0; i < 4; i++)
        {
            if (charBuffStatusMap[i] != null)
            {
                charBuffStatusMap[i].SetValue(0);
            }
        }
    }

    /*********
     * handle char buff status update
     ********/
    public void UpdateCharBuff(CharacterBuff buff)
    {
        // Stores the new end time, announces the change, and reschedules the buff's end method.
        // Whether the buff was active is read before the end time is overwritten, so a free worker
        // is added only when a buff goes from inactive to active.
        int buffTypeIndex = buff.buffType.GetValue();
        CharacterBuffType buffType = (CharacterBuffType)buffTypeIndex;
        bool buffActived = HasCharacterBuff(buffType);
        charBuffStatusMap[buffTypeIndex].SetValue(buff.endtime.GetValue());

        HomelandUIMnger.BroadCast("OnCharBuffUpdate", buffType);

        string functionName = GetCharBuffEndFunction(buffTypeIndex);
        // Cancels the previously scheduled end of this buff so that a renewed buff does not end at
        // its old time.
        CancelInvoke(functionName);
        long delay = charBuffStatusMap[buffTypeIndex].GetValue() - GameManager.TimeMgr.GetNowTime();

        if (delay > 0)
        {
            // The private end method is called by name after delay seconds; Invoke counts in
            // scaled game time.
            Invoke(functionName, delay);

            if (!buffActived)
            {
                int freeWorkerEnumIndex = (int)CastleData.Csti_PeonCount;
                gCastleData[freeWorkerEnumIndex] ++;
                HomelandUIMnger.BroadCast("OnWorkerInfoUpdate");
            }
        }
    }

    /// <summary>
    /// Stores every end time, then recounts free workers from scratch as the number of buffs that
    /// end in the future, and reschedules their end methods. Two active buffs give a count of 2.
    /// The CancelInvoke() with no arguments cancels every pending Invoke on this component.
    /// </summary>
    public void UpdateCharBuff(List<CharacterBuff> buffList)
    {
        foreach (CharacterBuff item in buffList)
        {
            int buffTypeIndex = item.buffType.GetValue();
            charBuffStatusMap[buffTypeIndex].SetValue(item.endtime.GetValue());
        }

        int freeWorkerEnumIndex = (int)CastleData.Csti_PeonCount;
        gCastleData[freeWorkerEnumIndex] = 0;

        CancelInvoke();
        long now = GameManager.TimeMgr.GetNowTime();
        for (int i = 0, count = charBuffStatusMap.Length; i < count; ++i)
        {
            string functionName = GetCharBuffEndFunction(i);
            long delay = charBuffStatusMap[i].GetValue() - now;

            if (delay > 0)
            {
                Invoke(functionName, delay);
                gCastleData[freeWorkerEnumIndex] ++;
            }
        }

        HomelandUIMnger.BroadCast("OnWorkerInfoUpdate");
    }

    /// <summary>
    /// The returned names must match the private End*CharBuff methods below, because Invoke calls
    /// them by name.
    /// </summary>
    private string GetCharBuffEndFunction(int i)
    {
        CharacterBuffType buffType = (CharacterBuffType)i;
        switch (buffType)
        {
            case CharacterBuffType.CBT_BUILDING:
                return "EndBuildingCharBuff";
            case CharacterBuffType.CBT_HEROEXP:
                return "EndHeroExpCharBuff";
            case CharacterBuffType.CBT_INSTANCERE:
                return "EndInstanceCharBuff";
            case CharacterBuffType.CBT_PVPSTAMINA:
                return "EndPvpStaminaCharBuff";
            default:
                return "InvalidCharBuff";
        }
    }

    /// <summary>
    /// Marks the buff as ended now, announces the change, and removes the free worker that the buff
    /// added.
    /// </summary>
    private void EndCharBuff(CharacterBuffType type)
    {
        int buffTypeIndex = (int)type;
        charBuffStatusMap[buffTypeIndex].SetValue(GameManager.TimeMgr.GetNowTime());
        HomelandUIMnger.BroadCast("OnCharBuffUpdate", type);

        int freeWorkerEnumIndex = (int)CastleData.Csti_PeonCount;
        gCastleData[freeWorkerEnumIndex] --;
        HomelandUIMnger.BroadCast("OnWorkerInfoUpdate");
    }

    private void EndBuildingCharBuff()
    {
        EndCharBuff(CharacterBuffType.CBT_BUILDING);
    }

    private void EndHeroExpCharBuff()
    {
        EndCharBuff(CharacterBuffType.CBT_HEROEXP);
    }

    private void EndInstanceCharBuff()
    {
        EndCharBuff(CharacterBuffType.CBT_INSTANCERE);
    }

    private void EndPvpStaminaCharBuff()
    {
        EndCharBuff(CharacterBuffType.CBT_PVPSTAMINA);
    }

    /// <summary>
    /// The player's alliance state. Setting the treasure map usage or the contribution record
    /// checks it straight away and zeroes its count when its last use was on an earlier day.
    /// </summary>
    public class UserAllianceInfo
    {
        public bool hasConfraternity;

        public ConfraternityBrief briefInfo;

        public ConfraternityDetail detailInfo;

        public List<ConfraternityStation> buildings;

        public List<CharacterScience> TechList;
        
        public ClientSecretRuins ruins;

        private TreasureMap mTreasureMapUsing;

        private ConfraternityCharacterContribute mContribution;

        private long nextContributeTime;

        public TreasureMap TreasureMapUsing
        {
            get { return mTreasureMapUsing; }
            set
            {
                mTreasureMapUsing = value;
                ValidateTreasureMapUsing();
            }
        }

        void ValidateTreasureMapUsing()
        {
            if (mTreasureMapUsing == null)
            {
                return;
            }
            TimeManager tm = GameManager.TimeMgr;
            long nativeRefreshTime = 0x5460;
            // Both times are shifted back by the same offset before the same-day comparison, so
            // the daily reset comes that much after midnight.
            if (!tm.IsSameDay(tm.GetNowTimeWithTimeZone() - nativeRefreshTime, tm.CovertTime2Local(mTreasureMapUsing.useTime.GetValue()) - nativeRefreshTime))
            {
                mTreasureMapUsing.count.SetValue(0);
            }
        }

        public ConfraternityCharacterContribute ContributionInfo
        {
            get { return mContribution; }
            // The setter checks the record on every assignment, including reassignment of the same
            // value (see ValidateAllianceContributionInfo).
            set
            {
                mContribution = value;
                ValidateContributionInfo();
            }
        }

        void ValidateContributionInfo()
        {
            if (mContribution == null)
            {
                return;
            }
            TimeManager tm = GameManager.TimeMgr;
            long nativeRefreshTime = 0x5460;
            if (!tm.IsSameDay(tm.GetNowTimeWithTimeZone() - nativeRefreshTime, tm.CovertTime2Local(mContribution.last_time.GetValue()) - nativeRefreshTime))
            {
                mContribution.count.SetValue(0);
            }
        }

        public long NextContributeTime
        {
            get { return nextContributeTime; }
            set { nextContributeTime = value; }
        }
    }

    /// <summary>
    /// Secret ruins of the alliance as the client has loaded them. Status moves from Unknown to
    /// Pending on request, then to GotSome or GotAll as lists arrive. Total is -1 until the server
    /// sends the count.
    /// </summary>
    public class ClientSecretRuins
    {
        public enum DataStatus
        {
            Unknown,
            Pending,
            GotSome,
            GotAll
        }

        public DataStatus Status { get; set; }
        public int Total { get; set; }
        public int Count { get { return mRuinList.Count; } }

        private Dictionary<ulong, ConfraternitySecretRuins> mRuinList;
        public Dictionary<ulong, ConfraternitySecretRuins> RuinList { get { return mRuinList; } }
        /// <summary>
        /// Reading a missing id gives null; assigning adds the ruin or replaces it.
        /// </summary>
        public ConfraternitySecretRuins this[ulong index]
        {
            get
            {
                ConfraternitySecretRuins ruin;
                if (mRuinList.TryGetValue(index, out ruin))
                {
                    return ruin;
                }
                return null;
            }
            set
            {
                mRuinList[index] = value;
            }
        }

        public ClientSecretRuins()
        {
            Status = DataStatus.Unknown;
            Total = -1;
            mRuinList = new Dictionary<ulong, ConfraternitySecretRuins>();
        }

        public bool Contains(ulong index)
        {
            return mRuinList.ContainsKey(index);
        }
    }

    UserAllianceInfo mUserAllianceInfo = new UserAllianceInfo();

    /// <summary>
    /// Resets the alliance state to no alliance, with empty records and a fresh ruins container.
    /// </summary>
    public void InitUserAllianceInfo()
    {
        mUserAllianceInfo.hasConfraternity = false;
        mUserAllianceInfo.briefInfo = new ConfraternityBrief();
        mUserAllianceInfo.detailInfo = new ConfraternityDetail();
        mUserAllianceInfo.buildings = null;
        mUserAllianceInfo.TechList = null;
        mUserAllianceInfo.ruins = new ClientSecretRuins();
        mUserAllianceInfo.ContributionInfo = null;
        mUserAllianceInfo.TreasureMapUsing = null;
    }

    /// <summary>
    /// Stores deep copies of the summary and details, and clears buildings, ruins and the daily
    /// records. TechList is left unchanged. The treasure map usage is then requested again.
    /// </summary>
    public void SetUserAllianceInfo(byte hasConfraternity, ConfraternityBrief brief, ConfraternityDetail detail)
    {
        mUserAllianceInfo.hasConfraternity = hasConfraternity != 0;
        mUserAllianceInfo.briefInfo = brief.DeepClone();
        mUserAllianceInfo.detailInfo = detail.DeepClone();
        mUserAllianceInfo.buildings = null;
        mUserAllianceInfo.ruins = new ClientSecretRuins();
        mUserAllianceInfo.ContributionInfo = null;
        mUserAllianceInfo.TreasureMapUsing = null;
        Message.Message_Confraternity.LoadTreasureMapUsage();
    }

    public UserAllianceInfo GetUserAllianceInfo()
    {
        return mUserAllianceInfo;
    }

    ConfraternityContributeArmyInfo mAllyArmyInfo;

    public void SetAllyArmyInfo(ConfraternityContributeArmyInfo info)
    {
        mAllyArmyInfo = info;
    }

    public void RemoveAllyArmyInfoItem(byte index)
    {
        if (mAllyArmyInfo == null)
        {
            return;
        }
        // Removes every item with this index.
        mAllyArmyInfo.items.RemoveAll(s => s.index.GetValue() == index);
    }

    public byte AllyArmyLeftCount
    {
        get
        {
            if (mAllyArmyInfo == null)
            {
                return 0;
            }
            return (byte)mAllyArmyInfo.items.Count;
        }
    }


    public ConfraternityContributeArmyInfo GetAllyArmyInfo()
    {
        if (mAllyArmyInfo == null)
        {
            return null;
        }
        // A deep copy is returned, so callers cannot change the stored info.
        return mAllyArmyInfo.DeepClone();
    }

    /// <summary>
    /// Returns -1 when the player is not in the loaded member list.
    /// </summary>
    public int GetUserGradation()
    {
        List<ConfraternityMember> members = AllianceWaitFinList.MemberListContanier.GetInfos();
        ConfraternityMember user = members.Find((s) => { return s.charID.GetValue() == MyCharID; });
        int ret;
        if (user == null)
        {
            ret = -1;
        }
        else
        {
            ret = user.gradation.GetValue();
        }

        return ret;
    }

    public UI_Type_AllianceType GetAllianceJoinType()
    {
        return (UI_Type_AllianceType)mUserAllianceInfo.briefInfo.autoJoin.GetValue();
    }

    public int GetAllianceBuildingLevel(ConfraternityStationType cst)
    {
        // Returns 0 when buildings have not been loaded or this building type has not been built.
        if (mUserAllianceInfo.buildings == null)
        {
            return 0;
        }
        ConfraternityStation find = mUserAllianceInfo.buildings.Find(
            delegate(ConfraternityStation b) { return b.type.GetValue() == (byte)cst; });
        if (find == null)
        {
            return 0;
        }
        return find.level.GetValue();
    }

    /// <summary>
    /// Adds the building type at level 1 if it is missing, otherwise raises its level by one.
    /// </summary>
    public void AllianceBuildingLvUp(ConfraternityStationType cst)
    {
        ConfraternityStation find = mUserAllianceInfo.buildings.Find(
            delegate(ConfraternityStation b) { return b.type.GetValue() == (byte)cst; });
        if (find == null)
        {
            ConfraternityStation newStation = new ConfraternityStation();
            newStation.type.SetValue((byte)cst);
            newStation.level.SetValue(1);
            mUserAllianceInfo.buildings.Add(newStation);
           
        }
        else
        {
            byte lv = find.level.GetValue();
            find.level.SetValue((byte)(lv + 1));
           
        }
    }

    public int GetAllianceTechLevel(CharacterScienceType cst)
    {

        if (mUserAllianceInfo.TechList == null)
        {
            return 0;
        }
        CharacterScience findTech = mUserAllianceInfo.TechList.Find((b) => b.type.GetValue() == (byte)cst);
        if (findTech == null)
        {
            return 0;
        }
        return findTech.level.GetValue();
    }
    /// <summary>
    /// Creates the technology list with this type at level 1 when the list is missing. Otherwise it
    /// adds the type at level 1 or raises its level by one.
    /// </summary>
    public void AllianceTechLvUp(CharacterScienceType cst)
    {
        if (mUserAllianceInfo.TechList == null)
        {
            mUserAllianceInfo.TechList = new List<CharacterScience>();

            CharacterScience s = new CharacterScience();
            s.level.SetValue(1);
            s.type.SetValue((byte)cst);
            mUserAllianceInfo.TechList.Add(s);
            return;
        }
        CharacterScience find = mUserAllianceInfo.TechList.Find((b) => b.type.GetValue() == (byte)cst);
        if (find == null)
        {
            CharacterScience s = new CharacterScience();
            s.level.SetValue(1);
            s.type.SetValue((byte)cst);
            mUserAllianceInfo.TechList.Add(s);
        
        }
        else
        {
            byte lv = find.level.GetValue();
            find.level.SetValue((byte)(lv + 1));
           
        }
    }

    public void ValidateAllianceContributionInfo()
    {
        if (mUserAllianceInfo != null)
        {
            /* touch contribution setter to validate the value */
            mUserAllianceInfo.ContributionInfo = mUserAllianceInfo.ContributionInfo;
        }
    }
    public void ValidateAllianceTreasureMapUsing()
    {
        if (mUserAllianceInfo != null)
        {
            /* touch usage setter to validate the value */
            mUserAllianceInfo.TreasureMapUsing = mUserAllianceInfo.TreasureMapUsing;
        }
    }

    public ConfraternitySecretRuins GetSecretRuinByIndex(ulong index)
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return null;
        }
        return mUserAllianceInfo.ruins[index];
    }

    /// <summary>
    /// A request is sent only from Unknown, so repeated calls while a reply is pending do not send
    /// it again.
    /// </summary>
    public void TryRequestSecretRuinInfo()
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return;
        }
        if (mUserAllianceInfo.ruins.Status == ClientSecretRuins.DataStatus.Unknown)
        {
            P_CM_ListConfraternitySecretRuins_Req p = new P_CM_ListConfraternitySecretRuins_Req();
            GameManager.NetMgr.SendNetMessage(p, false);
            mUserAllianceInfo.ruins.Status = ClientSecretRuins.DataStatus.Pending;
        }
    }

    public bool HaveGotSomeData()
    {
        // True once at least one list has arrived and the count is positive.
        return mUserAllianceInfo.ruins.Status >= ClientSecretRuins.DataStatus.GotSome && mUserAllianceInfo.ruins.Total > 0;
    }

    /// <summary>
    /// Applied only once the full list is known. A new id raises Total so that Total still equals
    /// Count.
    /// </summary>
    public void UpdateSecretRuins(ConfraternitySecretRuins ruin)
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return;
        }
        if (mUserAllianceInfo.ruins.Status == ClientSecretRuins.DataStatus.GotAll)
        {
            ClientSecretRuins ruins = mUserAllianceInfo.ruins;
            ulong index = ruin.id.GetValue();
            if (!ruins.Contains(index))
            {
                ruins.Total++;
            }
            ruins[index] = ruin;
            HomelandUIMnger.BroadCast("OnSecretRuinsUpdated", ruin);
        }
    }

    /// <summary>
    /// A negative count resets the container to unknown. A count of 0 means there is nothing to
    /// list, so the status becomes GotAll. A positive count leaves the status alone.
    /// </summary>
    public void SetSecretRuinsCount(int count)
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return;
        }
        if (count < 0)
        {
            mUserAllianceInfo.ruins.Total = -1;
            mUserAllianceInfo.ruins.Status = ClientSecretRuins.DataStatus.Unknown;
        }
        else
        {
            mUserAllianceInfo.ruins.Total = count;
            if (count == 0)
            {
                mUserAllianceInfo.ruins.Status = ClientSecretRuins.DataStatus.GotAll;
            }
        }
        HomelandUIMnger.BroadCast("OnSecretRuinsCountGot");
    }

    /// <summary>
    /// Adds or replaces the ruins. On the first batch after a request, the status becomes GotAll or
    /// GotSome depending on whether Count has reached Total: with a Total of 5, a batch of 3 gives
    /// GotSome, and a later batch of 2 brings Count to 5 and gives GotAll with the appended
    /// broadcast.
    /// </summary>
    public void AppendSecretRuins(List<ConfraternitySecretRuins> ruins)
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return;
        }
        ClientSecretRuins ruinContainer = mUserAllianceInfo.ruins;
        foreach (ConfraternitySecretRuins item in ruins)
        {
            ulong index = item.id.GetValue();
            ruinContainer[index] = item;
        }
        if (ruinContainer.Status == ClientSecretRuins.DataStatus.Pending)
        {
            if (ruinContainer.Total == ruinContainer.Count)
            {
                ruinContainer.Status = ClientSecretRuins.DataStatus.GotAll;
            }
            else
            {
                ruinContainer.Status = ClientSecretRuins.DataStatus.GotSome;
            }
            HomelandUIMnger.BroadCast("OnSecretRuinsListed", ruins);
        }
        else
        {
            if (ruinContainer.Total == ruinContainer.Count)
            {
                ruinContainer.Status = ClientSecretRuins.DataStatus.GotAll;
                HomelandUIMnger.BroadCast("OnSecretRuinsAppended", ruins);
            }
        }
    }

    public List<ulong> GetAllValidatedSecretRuinsByNow()
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.ruins == null)
        {
            return null;
        }
        long now = GameManager.TimeMgr.GetNowTime();
        List<ulong> scanning = new List<ulong>();
        foreach (KeyValuePair<ulong, ConfraternitySecretRuins> scan in mUserAllianceInfo.ruins.RuinList)
        {
            // Ruins whose deadline is within 120 of now are dropped: with a deadline of 1100 and a
            // current time of 1000, 1000 + 120 exceeds the deadline. The keys are collected first,
            // because the dictionary cannot change while it is being enumerated.
            if (now + 120L > scan.Value.deadline.GetValue())
            {
                scanning.Add(scan.Key);
            }
        }
        foreach (ulong invalidRuines in scanning)
        {
            mUserAllianceInfo.ruins.RuinList.Remove(invalidRuines);
        }
        scanning.Clear();
        foreach (KeyValuePair<ulong, ConfraternitySecretRuins> scan in mUserAllianceInfo.ruins.RuinList)
        {
            scanning.Add(scan.Key);
        }
        return scanning;
    }

    /// <summary>
    /// Remaining cooldown = last use time + global cooldown − now, never below 0. With no usage
    /// record it is 0.
    /// </summary>
    public int GetTreasureMapCooldown()
    {
        if (mUserAllianceInfo == null || mUserAllianceInfo.TreasureMapUsing == null)
        {
            return 0;
        }
        int cooldown = BuildingInfoSpot.GetGlobalInfoValue(GlobalInfoDef.GID_AllianceTreasureMapCooldown);
        long remain = mUserAllianceInfo.TreasureMapUsing.useTime.GetValue() + cooldown - GameManager.TimeMgr.GetNowTime();
        return Mathf.Max(0, (int)remain);
    }

    // battle report
    private ReplayData mReplayData = null;
    /// <summary>
    /// Stores the replay and its battle records, converts the attacker heroes into table-backed
    /// hero info, and keeps the duration.
    /// </summary>
    public void SetReplayData(ReplayData data)
    {
        mReplayData = data;
        this.SetCurrReplay(mReplayData.battleRecords);

        //get replay attacker units.
        List<Hero> heroInfoList = new List<Hero>();
        if (mReplayData.attackerHeroList != null)
        {
            List<ReplayHeroInfo> hList = mReplayData.attackerHeroList;
            foreach (ReplayHeroInfo rhInfo in hList)
            {
                inch.dramevo.Hero hero = ConvertReplayHeroInfo(rhInfo);
                heroInfoList.Add(hero);
            }

        }
        this.SetReplayAttackerHeroList(heroInfoList);
        mReplayDuration = data.duration.GetValue();
    }

    public static inch.dramevo.UnitDefendInfo ConvertReplayUnitDefendInfo(inch.dramevo.ReplayUnitDefendInfo rudInfo)
    {
        return new UnitDefendInfo()
        {
            unitType = rudInfo.unitType,
            unitIndex = rudInfo.unitIndex,
            vecPos = rudInfo.vecPos,
        };
    }

    /// <summary>
    /// Copies the identity, level and progress fields and five battle attributes from the replay.
    /// Other battle attributes keep their defaults.
    /// </summary>
    public static inch.dramevo.Hero ConvertReplayHeroInfo(inch.dramevo.ReplayHeroInfo rhInfo)
    {
        Hero hero = new Hero();
        hero.heroInstanceId = rhInfo.heroInstanceId;
        hero.unitIndex = rhInfo.unitIndex;
        hero.unitLevel = rhInfo.unitLevel;
        hero.battleAttribute.maxHP.SetValue(rhInfo.heroAttribute.maxHP.GetValue());
        hero.battleAttribute.attack.SetValue(rhInfo.heroAttribute.attack.GetValue());
        hero.battleAttribute.defence.SetValue(rhInfo.heroAttribute.defence.GetValue());
        hero.battleAttribute.mattack.SetValue(rhInfo.heroAttribute.mattack.GetValue());
        hero.battleAttribute.mdefence.SetValue(rhInfo.heroAttribute.mdefence.GetValue());
        hero.enhanceTime = rhInfo.enhanceTime;
        hero.giftPt = rhInfo.giftPt;
        hero.giftVec = rhInfo.giftVec;
        hero.heroState = rhInfo.heroState;
        hero.leadershipSkillVec = rhInfo.leadershipSkillVec;
        hero.skillVec = rhInfo.skillVec;
        return hero;
    }

    public ReplayData GetReplayData()
    {
        return mReplayData;
    }

    long mReplayDuration;

    public long GetReplayDuration()
    {
        return mReplayDuration;
    }

    List<BattleRecord> mBattleRecords = null;
    private void SetCurrReplay(List<BattleRecord> records)
    {
        mBattleRecords = records;
    }

    public List<BattleRecord> GetCurrReplay()
    {
        return mBattleRecords;
    }

    private List<HeroAllInfo> mReplayAttackerHeroList = null;
    /// <summary>
    /// Reuses one list, which is cleared and refilled for each replay.
    /// </summary>
    private void SetReplayAttackerHeroList(List<Hero> heroInfoList)
    {
        if (mReplayAttackerHeroList == null)
        {
            mReplayAttackerHeroList = new List<HeroAllInfo>();
        }
        mReplayAttackerHeroList.Clear();

        foreach (Hero item in heroInfoList)
        {
            HeroAllInfo addInfo = new HeroAllInfo();

            UpdateHeroAllInfo(ref addInfo, item);
            mReplayAttackerHeroList.Add(addInfo);
        }
    }

    public HeroAllInfo GetReplayAttackerHeroAllInfo(ushort unitIndex)
    {
        // Returns null when no replay attacker has this unit index.
        HeroAllInfo hero_new = mReplayAttackerHeroList.Find((HeroAllInfo s) =>
            { return s.serverHeroInfo.unitIndex.GetValue() == unitIndex; });
        return hero_new;
    }

    bool mNewestReplayListHasLoaded = false;
    LinkedList<ReplayData> mNewestReplayList = new LinkedList<ReplayData>();

    public bool HasNewestReplayBeenLoaded()
    {
        return mNewestReplayListHasLoaded;
    }

    /// <summary>
    /// Appends to the stored list without clearing it, so repeated calls add up.
    /// </summary>
    public void SetNewestReplayList(List<ReplayData> replayList)
    {
        mNewestReplayListHasLoaded = true;
        foreach (ReplayData item in replayList)
        {
            mNewestReplayList.AddLast(item);
        }
    }

    public LinkedList<ReplayData> GetNewestReplayList()
    {
        return mNewestReplayList;
    }

    List<DailyRecord> mDailyLimitations = null;

    public void ResetDailyRecords(List<DailyRecord> list)
    {
        mDailyLimitations = list;
    }

    public void UpdateDailyRecords(DailyRecord record)
    {
        if (mDailyLimitations == null)
        {
            mDailyLimitations = new List<DailyRecord>();
        }

        
       // Replaces the record of the same type if there is one, otherwise appends the new one.
       int index = mDailyLimitations.FindIndex(delegate (DailyRecord r) {return r.type.GetValue() == record.type.GetValue();});

        if (index >= 0)
        {                
            mDailyLimitations[index] = record;            
        }
        else
        {
            mDailyLimitations.Add(record);
        }     
    }

    public List<DailyRecord> GetDailyRecordList()
    {        
        return mDailyLimitations;
    }

    bool mDefendArmyChanged = false;

    public bool GetDefendArmyChanged()
    {
        return mDefendArmyChanged;
    }

    public void SetDefendArmyChanged(bool val)
    {
        mDefendArmyChanged = val;
    }

    List<inch.dramevo.UnitDefendInfo> mArenaDefense = new List<inch.dramevo.UnitDefendInfo>();

    public void SetArenaDefense(List<UnitDefendInfo> units)
    {
        mArenaDefense = units;
    }

    public List<UnitDefendInfo> ArenaDefense
    {
        get { return mArenaDefense; }
    }


    ArenaRankData mSelfArenaRank = new inch.dramevo.ArenaRankData();
    public void SetArenaRankData(ArenaRankData data)
    {
        mSelfArenaRank = data;
    }

    public ArenaRankData SelfArenaRank
    {
        get { return mSelfArenaRank; }
    }

    uint mArenaScorePoint = 0;
    public void SetArenaPoint(uint arenaPoint)
    {
        mArenaScorePoint = arenaPoint;
    }

    public uint ArenaScorePoint
    {
        get { return mArenaScorePoint; }
    }

    List<ArenaOpponentBirefData> mArenaOpponents = new List<ArenaOpponentBirefData>();
    public void SetArenaOpponents(List<ArenaOpponentBirefData> opponents)
    {
        mArenaOpponents = opponents;
    }

    public List<ArenaOpponentBirefData> ArenaOpponents
    {
        get { return mArenaOpponents; }
    }

	public long GetChallengeCD()
	{
		// Reads arena parameter row 4. When the row is missing, the result is 0.
		ArenaParamInfo paramInfo = ArenaParamInfo_Reader.getInstance().getInfo(4);
		if (paramInfo != null)
		{
			return paramInfo.value.GetValue();
		}
		return 0;
	}

	public uint GetMaxChallengeTimes()
	{
		// Reads arena parameter row 2, or returns 0 when the row is missing.
		ArenaParamInfo paramInfo = ArenaParamInfo_Reader.getInstance().getInfo(2);
		if (paramInfo != null)
		{
			return paramInfo.value.GetValue();
		}
		return 0;
	}

	public long GetChallengeTimesRecoverTime()
	{
		// Reads arena parameter row 6, or returns 0 when the row is missing.
		ArenaParamInfo paramInfo = ArenaParamInfo_Reader.getInstance().getInfo(6);
		if (paramInfo != null)
		{
			return paramInfo.value.GetValue();
		}
		return 0;
	}
}
