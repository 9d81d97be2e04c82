/*
 * Tracks a battle's remaining time and the alive and dead unit counts of both sides, and decides
 * when the battle is over. Callers set the attackers, defenders, instance info and listener, then
 * call SetupDuration and BattleStart. Update counts the clock down, and RemoveUnit moves losses
 * from the alive to the dead lists, after which CheckBattleStatus applies the end rule for the
 * battle type. BattleEnd runs its body only once, sends the end notices to the server outside
 * replay mode, and tells the listener GameObject through SendMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using inch.dramevo;
using UnityEngine;

public class BattleLogic 
{
    private BattleType mBattleType;
    private InstanceBaseInfoC mInstanceInfo; // for instance
    /// <summary>
    /// Remaining battle time in milliseconds; set by SetupDuration and reduced by Update.
    /// </summary>
    private long mDuration;
    private List<ArmyInfo> mAttakcers;
    private List<ArmyInfo> mDefenders;
    /// <summary>
    /// Per-unit loss counts built up by RemoveUnitImp; the dead attackers and the remaining
    /// defenders are what BattleEnd reports.
    /// </summary>
    private List<ArmyInfo> mDeadAttackers;
    private List<inch.dramevo.ArmyInfo> mDeadDefenders;
    /// <summary>
    /// Ally units lost in battle, handed on at BattleEnd for removal of contributed armies.
    /// </summary>
    private List<BYTE> mDeadAllyArmyInfo;
    private GameObject mListener;
    /// <summary>
    /// Set once by BattleEnd; afterwards Update, CheckBattleStatus and further BattleEnd calls do
    /// nothing.
    /// </summary>
    private bool mBattleEnd;

    public BattleLogic(BattleType battleType)
    {
        mBattleType = battleType;
        mAttakcers = new List<ArmyInfo>();
        mDefenders = new List<ArmyInfo>();
        mDeadAttackers = new List<ArmyInfo>();
        mDeadDefenders = new List<inch.dramevo.ArmyInfo>();
        mDeadAllyArmyInfo = new List<BYTE>();
    }

    public List<ArmyInfo> DeadAttackers { get { return mDeadAttackers; } }
    public List<inch.dramevo.ArmyInfo> DeadDefenders { get { return mDeadDefenders; } }

    public void SetListener(GameObject listener)
    {
        mListener = listener;
    }

    public long BattleDuration { get { return mDuration; } }

    /// <summary>
    /// Instance battles need SetInstanceInfo called first, since their time comes from
    /// mInstanceInfo; a battle type with no case leaves mDuration unchanged.
    /// </summary>
    public void SetupDuration()
    {
        switch (mBattleType)
        {
            case BattleType.Instance:
                mDuration = mInstanceInfo.Time.GetValue() * 1000;
                break;
            case BattleType.Tutorial:
                mDuration = 1 * 60 * 60 * 1000; // 1 hour;
                break;
            case BattleType.Duel:
                mDuration = 1 * 60 * 60 * 1000; // 1 hour;
                break;
            case BattleType.PvP:
                mDuration = BuildingInfoSpot.GetDefLvBattleTime(GameManager.UserInfoMgr.DefCastleDefLevel) * 1000;
                break;
            case BattleType.Arena:
                inch.dramevo.ArenaParamInfo arenaBattleTimeInfo = DataReaderClassEx<inch.dramevo.ArenaParamInfo, ArenaParamInfo_Reader>.getInstance().getInfo((int)ArenaParamTypeEnum.ArenaParamType_BattleTime);
                mDuration = arenaBattleTimeInfo.value.GetValue() * 1000L;
                break;
        }
    }

    public void SetAttackers(List<ArmyInfo> attackers)
    {
        attackers.ForEach( s =>
            {
                mAttakcers.Add(s.DeepClone());
            });
    }

    public void SetDefenders(List<inch.dramevo.ArmyInfo> defenders)
    {
        defenders.ForEach(s =>
        {
            mDefenders.Add(s.DeepClone());
        });
    }

    public void SetInstanceInfo(InstanceBaseInfoC info)
    {
        mInstanceInfo = info;
    }

    public void Update(long deltaTime)
    {
        if (mBattleEnd)
        {
            return;
        }

        if (!GameAttack.gCtl.GetBeInBattle())
        {
            return;
        }

        // The clock only runs while the game reports being in battle, and the battle ends once it
        // reaches zero or below.
        mDuration -= deltaTime;
        if (mDuration <= 0)
        {
            BattleEnd();
        }
    }

    /// <summary>
    /// Records the lost ally unit for the server notice in BattleEnd and drops it from the user's
    /// ally army data.
    /// </summary>
    public void RemoveAllyUnit(byte index)
    {
        inch.dramevo.BYTE unitIndex = new inch.dramevo.BYTE();
        unitIndex.SetValue(index);

        mDeadAllyArmyInfo.Add(unitIndex);

        GameManager.UserInfoMgr.RemoveAllyArmyInfoItem(index);
    }

    public void RemoveUnit(SideTypeEnum side, ushort unitIndex, int delta = 1)
    {
        // In tutorials attacker losses are ignored entirely: no count change, no UI update and no
        // end check.
        if (mBattleType == BattleType.Tutorial)
        {
            if (side != SideTypeEnum.SideType_Attack)
            {
                RemoveUnitImp(side, unitIndex, delta);
            }
        }
        else
        {
            RemoveUnitImp(side, unitIndex, delta);
        }
    }

    private void RemoveUnitImp(SideTypeEnum side, ushort unitIndex, int delta = 1)
    {
        var deadCollection = side == SideTypeEnum.SideType_Attack ? mDeadAttackers : mDeadDefenders;
        var aliveCollection = side == SideTypeEnum.SideType_Attack ? mAttakcers : mDefenders;
        // Adding to the dead list and subtracting the same delta from the alive list keeps both in
        // step per unit index.
        ChangeArmyCollection(deadCollection, unitIndex, delta);
        ChangeArmyCollection(aliveCollection, unitIndex, -delta);
        if (mListener != null)
        {
            mListener.SendMessage("UpdatePopulationUI");
        }
        CheckBattleStatus(side, unitIndex);
    }

    private void CheckBattleStatus(SideTypeEnum side, ushort removedIndex)
    {
        if (mBattleEnd)
        {
            return;
        }

        //全灭
        if (mAttakcers.Count == 0 && GameManager.UserInfoMgr.AllyArmyLeftCount == 0)
        {
            // Total wipe-out, meaning no alive attacker entries and no allied units left, ends the
            // battle whatever its type.
            BattleEnd();
            return;
        }

        switch (mBattleType)
        {
            case BattleType.Instance:
                {
                    CompCondition condition = mInstanceInfo.CompleteCondition;
                    // 条件判断胜利
                    if (condition.cmpConType.GetValue() == (uint)CompConditionType.CompConditionType_Comp)
                    {
                        // Every listed defender unit must have at least the required dead count.
                        int pendingReachCount = 0;
                        // Each condition unit counts once its dead-defender entry reaches the
                        // required number: requiring 3 of unit 5 with 4 dead counts it. The battle
                        // ends when every condition counts, which an empty condition list
                        // satisfies at once.
                        foreach (var item in condition.conditonParams)
                        {
                            ushort requiredIndex = item.conditonParamUnit.GetValue();
                            inch.dramevo.ArmyInfo armyInfo = mDeadDefenders.Find(s => s.unitIndex.GetValue() == requiredIndex);
                            if (armyInfo != null && armyInfo.num.GetValue() >= item.conditonParamValue.GetValue())
                            {
                                ++pendingReachCount;
                            }
                        }

                        if (pendingReachCount == condition.conditonParams.Count)
                        {
                            BattleEnd();
                        }
                    }
                    else if (condition.cmpConType.GetValue() == (uint)CompConditionType.CompConditionType_GetAllUnit)
                    {
                        //歼灭所有防守单元即胜利
                        if (mDefenders.Count == 0)
                        {
                            // The defender list only empties when every entry's count has dropped
                            // to zero, because ChangeArmyCollection removes such entries.
                            BattleEnd();
                        }
                    }
                }
                break;
            case BattleType.PvP:
                if (removedIndex == (ushort)UnitIndex_Enum.UnitIndex_Gate2)
                {
                    // Dropping the defence flag entries before ending keeps them out of the
                    // defender list that BattleEnd reports.
                    mDefenders.RemoveAll(s =>
                    {
                        return s.unitIndex.GetValue() == (ushort)UnitIndex_Enum.UnitIndex_DefenceFlag;
                    });
                    BattleEnd();
                    return;
                }
                break;

            case BattleType.Arena:
            case BattleType.Duel:
                // Either side running out of alive entries ends arena and duel fights.
                if (mDefenders.Count == 0 || mAttakcers.Count == 0)
                {
                    BattleEnd();
                }
                break;
        }
    }

    public void BattleEnd()
    {
        // The guard makes repeat calls harmless, since the clock, unit removals and BattleStart
        // can all reach this method.
        if (mBattleEnd)
        {
            return;
        }
        mBattleEnd = true;

        // 非录像模式才向服务器发送战斗结束协议
        if (!GameAttack.isReplayMode)
        {
            // Replays skip the server notices, but the listener is still told.
            Message.Message_Battle.SendBattleEndNtf(mDefenders, mDeadAttackers);
            Message.Message_Confraternity.RemoveConfraternityContributeArmy(mDeadAllyArmyInfo);
        }

        if (mListener != null)
        {
            // DontRequireReceiver lets the listener lack a BattleEndOp handler.
            mListener.SendMessage("BattleEndOp", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Keeps one entry per unit index with a positive count: a missing index gets a new zero entry
    /// before delta is applied, and an entry whose count reaches zero is removed. With unit 7 at 2
    /// and delta -1 the count becomes 1; a second such call removes the entry. The emptiness checks
    /// in CheckBattleStatus rely on this.
    /// </summary>
    private void ChangeArmyCollection(List<ArmyInfo> collection, ushort unitIndex, int delta)
    {
        int index = collection.FindIndex(s => s.unitIndex.GetValue() == unitIndex);
        ArmyInfo collectedArmyInfo = null;
        if (index == -1)
        {
            collectedArmyInfo = new ArmyInfo();
            collectedArmyInfo.unitIndex.SetValue(unitIndex);
            collectedArmyInfo.num.SetValue(0);
            collection.Add(collectedArmyInfo);
        }
        else
        {
            collectedArmyInfo = collection[index];
        }
        ushort temp = collectedArmyInfo.num.GetValue();
        ushort newValue = (ushort)(temp + delta);
        if (newValue == 0)
        {
            collection.RemoveAt(index);
        }
        else
        {
            collectedArmyInfo.num.SetValue(newValue);
        }
    }

    public void BattleStart()
    {
        if (mAttakcers == null || mDefenders == null)
        {
            return;
        }

        // Battle record serial numbers are requested for every type except Duel and Tutorial, and
        // never in replays.
        if (mBattleType != BattleType.Duel && !GameAttack.isReplayMode && mBattleType != BattleType.Tutorial)
        {
            Message.Message_Battle.SendBattleRecordSNReq();
        }

        if (mBattleType == BattleType.PvP)
        {
            if (!GameAttack.isReplayMode)
            {
                // A revenge battle reports the revenge mail instead of starting a versus battle
                // against the defender's role.
                if (!GameManager.UserInfoMgr.isRevengeBattle)
                { 
                    Message.Message_Battle.StartVersusBattle(GameManager.UserInfoMgr.DefRoleID.GetValue());
                }
                else
                {
                    Message.Message_Battle.FinishRevenge(GameManager.UserInfoMgr.revengeMailID);
                }
            }
        }
        else if (mBattleType == BattleType.Instance)
        {
            List<inch.dramevo.HeroID> heros = new List<inch.dramevo.HeroID>();
            UnitBaseInfo_Reader unitBaseInfoReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
            if (mInstanceInfo.InstanceChallengeType.GetValue() == 1)
            {
                // Challenge type 1 keeps only hero attackers, so the later counts and end checks
                // see heroes alone.
                mAttakcers.RemoveAll(s => !isHero(s.unitIndex.GetValue()));
            }

            // The server is told which heroes enter, identified by their unit index.
            foreach (ArmyInfo data in mAttakcers)
            {
                if (isHero(data.unitIndex.GetValue()))
                {
                    inch.dramevo.HeroID hero = new inch.dramevo.HeroID();
                    hero.SetValue(data.unitIndex.GetValue());
                    heros.Add(hero);
                }
            }

            Message.Message_Battle.StartInstanceBattle(heros);
        }
        else if (mBattleType == BattleType.Arena)
        {
            AI.AIFunctions.clearAllUnitsRigidTime();
            // An arena fight with an empty side ends straight away.
            if (mDefenders.Count == 0 || mAttakcers.Count == 0)
            {
                BattleEnd();
            }
        }
    }

    private bool isHero(ushort unitIndex)
    {
        UnitBaseInfo_Reader unitBaseInfoReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
        // Unit indexes missing from the table count as non-heroes.
        UnitBaseInfo baseInfo = unitBaseInfoReader.getInfo(unitIndex);
        if (baseInfo == null)
        {
            return false;
        }

        return baseInfo.unitType.GetValue() == (uint)UnitsType_Enum.UnitsType_Hero;
    }
}
