/*
 * Defines one event class and one argument class for each game action. Each event passes its
 * Joker_Event_Type to the JEvent base and pre-fills arg with a fresh matching args object, which
 * senders fill or replace before dispatch and listeners read back. Every args class that carries
 * data overrides ArgEquals to compare field by field against an object of exactly the same args
 * class, returning false for null or for any other args type. Args classes without fields keep the
 * inherited comparison.
 */
using System;
using UnityEngine;

namespace JokerEvent
{
    public class PickBuildingEvt : JEvent
    {
        /// <summary>
        /// Passes PickBuilding to the JEvent base and sets arg to an empty PickBuildingArgs, so arg
        /// is non-null right after construction. SendPickBuilding relies on this and casts arg back
        /// to set BuildingType in place.
        /// </summary>
        public PickBuildingEvt() : base(Joker_Event_Type.PickBuilding)
        {
            arg = new PickBuildingArgs();
        }
    }

    public class PickBuildingArgs : EventArgs
    {
        /// <summary>
        /// Building kind the event refers to, and the only field ArgEquals compares.
        /// </summary>
        public BuildingDetailType_Enum BuildingType;
        public PickBuildingArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            // The as-cast yields null both for a null argument and for any other args class. For
            // example, a ConstructBuildingArgs with the same BuildingType still compares unequal
            // here.
            PickBuildingArgs tRightVal = RightVal as PickBuildingArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = BuildingType == tRightVal.BuildingType;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class ConstructBuildingEvt : JEvent
    {
        /// <summary>
        /// Same pattern as PickBuildingEvt under ConstructBuilding. SendConstructBuilding discards
        /// this default arg and assigns its own filled ConstructBuildingArgs.
        /// </summary>
        public ConstructBuildingEvt() : base(Joker_Event_Type.ConstructBuilding)
        {
            arg = new ConstructBuildingArgs();
        }
    }

    public class ConstructBuildingArgs : EventArgs
    {
        /// <summary>
        /// Building kind being constructed, and the whole of what ArgEquals compares.
        /// </summary>
        public BuildingDetailType_Enum BuildingType;
        public ConstructBuildingArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            ConstructBuildingArgs tRightVal = RightVal as ConstructBuildingArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = BuildingType == tRightVal.BuildingType;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class UpgradeBuildingEvt : JEvent
    {
        /// <summary>
        /// Tags the event as UpgradeBuilding and starts it with default args: BuildingType at the
        /// enum's default and CurrLv 0.
        /// </summary>
        public UpgradeBuildingEvt() : base(Joker_Event_Type.UpgradeBuilding)
        {
            arg = new UpgradeBuildingArgs();
        }
    }

    public class UpgradeBuildingArgs : EventArgs
    {
        /// <summary>
        /// Both BuildingType and CurrLv must match in ArgEquals.
        /// </summary>
        public BuildingDetailType_Enum BuildingType;
        /// <summary>
        /// Level number, 0 unless set. No range is checked here.
        /// </summary>
        public int CurrLv;
        public UpgradeBuildingArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            UpgradeBuildingArgs tRightVal = RightVal as UpgradeBuildingArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Both fields must agree. For example, the same BuildingType with CurrLv 2 against
            // CurrLv 3 returns false.
            ret = (BuildingType == tRightVal.BuildingType &&
                    CurrLv == tRightVal.CurrLv);
            return ret;
        }        
    }
}

namespace JokerEvent
{
    public class MoveScreenEvt : JEvent
    {
        /// <summary>
        /// Signal-only event. SendMoveScreen fires it with this default arg untouched.
        /// </summary>
        public MoveScreenEvt() : base(Joker_Event_Type.MoveScreen)
        {
            arg = new MoveScreenArgs();
        }
    }

    /// <summary>
    /// Has no fields and no ArgEquals override, so comparisons use the inherited ArgEquals.
    /// </summary>
    public class MoveScreenArgs : EventArgs
    {
        public MoveScreenArgs() { }
    }
}

namespace JokerEvent
{
    public class ActionQueueCompleteEvt : JEvent
    {
        /// <summary>
        /// Signal-only event fired by SendActionQueueCompelete with its default, field-less args.
        /// </summary>
        public ActionQueueCompleteEvt()
            : base(Joker_Event_Type.ActionQueueComplete)
        {
            arg = new ActionQueueCompleteArgs();
        }
    }

    public class ActionQueueCompleteArgs : EventArgs
    {
        public ActionQueueCompleteArgs() { }
    }
}

namespace JokerEvent
{
    public class SaveNickNameEvt : JEvent
    {
        /// <summary>
        /// Carries no data; SendSaveNickName fires it as constructed.
        /// </summary>
        public SaveNickNameEvt() : base(Joker_Event_Type.SaveNickName)
        {
            arg = new SaveNickNameArgs();
        }
    }

    public class SaveNickNameArgs : EventArgs
    {
        public SaveNickNameArgs() { }
    }
}

namespace JokerEvent
{
    public class GoAttackEvt : JEvent
    {
        public GoAttackEvt() : base(Joker_Event_Type.GoAttack)
        {
            arg = new GoAttackArgs();
        }
    }

    public class GoAttackArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false. SendGoAttack copies its parameter here, and ArgEquals compares only
        /// this flag.
        /// </summary>
        public bool enable = false;
        public GoAttackArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            GoAttackArgs tRightVal = RightVal as GoAttackArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Two GoAttackArgs are equal exactly when their enable flags match.
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class EnterGameAttackEvt : JEvent
    {
        /// <summary>
        /// Field-less event. SendEnterGameAttack assigns another empty EnterGameAttackArgs over
        /// this default.
        /// </summary>
        public EnterGameAttackEvt() : base(Joker_Event_Type.EnterGameAttack)
        {
            arg = new EnterGameAttackArgs();
        }
    }

    public class EnterGameAttackArgs : EventArgs
    {
        public EnterGameAttackArgs() { }
    }
}

namespace JokerEvent
{
    public class BattleBeginEvt : JEvent
    {
        /// <summary>
        /// Field-less event that SendBattleBegin fires as constructed.
        /// </summary>
        public BattleBeginEvt() : base(Joker_Event_Type.BattleBegin)
        {
            arg = new BattleBeginArgs();
        }
    }

    public class BattleBeginArgs : EventArgs
    {
        public BattleBeginArgs() { }
    }
}

namespace JokerEvent
{
    public class EnterHomelandEvt : JEvent
    {
        /// <summary>
        /// Field-less event that SendEnterHomeland fires as constructed.
        /// </summary>
        public EnterHomelandEvt() : base(Joker_Event_Type.EnterHomeland)
        {
            arg = new EnterHomelandArgs();
        }
    }

    public class EnterHomelandArgs : EventArgs
    {
        public EnterHomelandArgs() { }
    }
}

namespace JokerEvent
{
    public class EnterWorldMapEvt : JEvent
    {
        public EnterWorldMapEvt() : base(Joker_Event_Type.EnterWorldMap)
        {
            arg = new EnterWorldMapArgs();
        }
    }

    public class EnterWorldMapArgs : EventArgs
    {
        /// <summary>
        /// SendEnterWorldMap never sets this flag, so events from that helper carry false and
        /// compare equal to any other default EnterWorldMapArgs.
        /// </summary>
        public bool enable = false;
        public EnterWorldMapArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            EnterWorldMapArgs tRightVal = RightVal as EnterWorldMapArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class EnterDefenceMapEvt : JEvent
    {
        /// <summary>
        /// Field-less event that SendEnterDefence fires as constructed.
        /// </summary>
        public EnterDefenceMapEvt() : base(Joker_Event_Type.EnterDefenceMap)
        {
            arg = new EnterDefenceMapArgs();
        }
    }

    public class EnterDefenceMapArgs : EventArgs
    {
        public EnterDefenceMapArgs() { }
    }
}

namespace JokerEvent
{
    public class PickInstanceEvt : JEvent
    {
        public PickInstanceEvt() : base(Joker_Event_Type.PickInstance)
        {
            arg = new PickInstanceArgs();
        }
    }

    public class PickInstanceArgs : EventArgs
    {
        public bool enable = false;
        /// <summary>
        /// Carried for listeners but left out of ArgEquals. Two args with the same enable and
        /// InstID but different uiType compare equal.
        /// </summary>
        public SHOW_UI_TYPE uiType;
        /// <summary>
        /// Instance id, 0 by default. SendPickDungeon sets it and leaves enable false.
        /// </summary>
        public uint InstID = 0;
        public PickInstanceArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            PickInstanceArgs tRightVal = RightVal as PickInstanceArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Only enable and InstID take part in the comparison.
            ret = (enable == tRightVal.enable &&
                    InstID == tRightVal.InstID);
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroGetInEvt : JEvent 
    {
        public HeroGetInEvt()
            : base(Joker_Event_Type.HeroGetIn)
        {
            arg = new HeroGetInArgs();
        }
    }

    public class HeroGetInArgs : EventArgs
    {
        /// <summary>
        /// Declared as int, so the UInt16 passed by SendHeroGetIn widens without loss.
        /// </summary>
        public int UnitIndex = 0;
        public HeroGetInArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroGetInArgs tRightVal = RightVal as HeroGetInArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Equality is the unit index alone.
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroPickEvt : JEvent 
    {
        public HeroPickEvt()
            : base(Joker_Event_Type.HeroPick)
        {
            arg = new HeroPickArgs();
        }
    }

    public class HeroPickArgs : EventArgs
    {
        /// <summary>
        /// SendPickHero assigns its int parameter here directly.
        /// </summary>
        public int UnitIndex = 0;
        public HeroPickArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroPickArgs tRightVal = RightVal as HeroPickArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroSkillReadyEvt : JEvent 
    {
        public HeroSkillReadyEvt()
            : base(Joker_Event_Type.HeroSkillReady)
        {
            arg = new HeroSkillReadyArgs();
        }
    }

    public class HeroSkillReadyArgs : EventArgs
    {
        /// <summary>
        /// Declared as int, like the other hero args, so the int and UInt16 overloads of
        /// SendHeroSkillReady can both fill it.
        /// </summary>
        public int UnitIndex = 0;
        /// <summary>
        /// Left at 0 by the single-argument SendHeroSkillReady overload and set only by the UInt16
        /// pair overload.
        /// </summary>
        public int skillID = 0;
        public HeroSkillReadyArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroSkillReadyArgs tRightVal = RightVal as HeroSkillReadyArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Both ids must match. Unit 5 sent by the one-argument overload equals (5, 0) from the
            // two-argument one but not (5, 7).
            ret = UnitIndex == tRightVal.UnitIndex && skillID == tRightVal.skillID;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroAttackEvt : JEvent
    {
        public HeroAttackEvt()
            : base(Joker_Event_Type.HeroAttack)
        {
            arg = new HeroAttackArgs();
        }
    }

    public class HeroAttackArgs : EventArgs
    {
        /// <summary>
        /// Filled by SendHeroAttack from a UInt16, widened to int.
        /// </summary>
        public int UnitIndex = 0;
        public HeroAttackArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroAttackArgs tRightVal = RightVal as HeroAttackArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Equality is the unit index alone.
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroCastSkillEvt : JEvent 
    {
        public HeroCastSkillEvt()
            : base(Joker_Event_Type.HeroCastSkill)
        {
            arg = new HeroCastSkillArgs();
        }
    }

    public class HeroCastSkillArgs : EventArgs
    {
        /// <summary>
        /// Filled by SendHeroCastSkill from a UInt16.
        /// </summary>
        public int UnitIndex = 0;
        public HeroCastSkillArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroCastSkillArgs tRightVal = RightVal as HeroCastSkillArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Same unit-index comparison as HeroAttackArgs, but the differing args class makes any
            // cross comparison false.
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class GetNewPeonEvt : JEvent
    {
        public GetNewPeonEvt() : base(Joker_Event_Type.GetNewPeon)
        {
            arg = new GetNewPeonArgs();
        }
    }

    public class GetNewPeonArgs : EventArgs
    {
        /// <summary>
        /// ushort index set by SendGetNewPeon.
        /// </summary>
        public ushort index = 0;
        /// <summary>
        /// Not set by SendGetNewPeon, so it stays false on events from that helper.
        /// </summary>
        public bool enable = false;
        public GetNewPeonArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            GetNewPeonArgs tRightVal = RightVal as GetNewPeonArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Requires both index and enable to match.
            ret = (index == tRightVal.index &&
                    enable == tRightVal.enable);
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class FinishAchieveEvt : JEvent
    {
        public FinishAchieveEvt() : base(Joker_Event_Type.FinishAchieve)
        {
            arg = new FinishAchieveArgs();
        }
    }

    public class FinishAchieveArgs : EventArgs
    {
        /// <summary>
        /// ushort, so ids range from 0 to 65535. It is set by SendFinishAchieve and is the only
        /// field compared.
        /// </summary>
        public ushort AchievementID;
        public FinishAchieveArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            FinishAchieveArgs tRightVal = RightVal as FinishAchieveArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = AchievementID == tRightVal.AchievementID;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class PutUnitEvt : JEvent
    {
        public PutUnitEvt()
            : base(Joker_Event_Type.PutUnit)
        {
            arg = new PutUnitArgs();
        }
    }

    public class PutUnitArgs : EventArgs
    {
        /// <summary>
        /// ushort here while the hero args use int. A PutUnitArgs never equals a HeroPickArgs
        /// anyway, because the cast fails.
        /// </summary>
        public ushort UnitIndex = 0;
        public PutUnitArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            PutUnitArgs tRightVal = RightVal as PutUnitArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Equal only when the unit indices match.
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class ChangeToUnitEvt : JEvent
    {
        public ChangeToUnitEvt()
            : base(Joker_Event_Type.ChangeToUnit)
        {
            arg = new ChangeToUnitArgs();
        }
    }

    public class ChangeToUnitArgs : EventArgs
    {
        /// <summary>
        /// Set by SendChangeToUnit from its UInt16 parameter.
        /// </summary>
        public ushort UnitIndex = 0;
        public ChangeToUnitArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            ChangeToUnitArgs tRightVal = RightVal as ChangeToUnitArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = UnitIndex == tRightVal.UnitIndex;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class ShowUIEvt : JEvent 
    {
        public ShowUIEvt() : base(Joker_Event_Type.ShowUI)
        {
            arg = new ShowUIArgs();
        }
    }

    public class ShowUIArgs : EventArgs
    {
        /// <summary>
        /// Together with uiType, forms the key for equality.
        /// </summary>
        public bool enable = false;
        /// <summary>
        /// Which UI the event refers to. SendShowUI sets both this and enable.
        /// </summary>
        public SHOW_UI_TYPE uiType;
        public ShowUIArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            ShowUIArgs tRightVal = RightVal as ShowUIArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Needs both fields to agree, so the same uiType with enable true against enable false
            // is unequal.
            ret = (enable == tRightVal.enable &&
                    uiType == tRightVal.uiType);
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class CompleteBuildingEvt : JEvent
    {
        public CompleteBuildingEvt() : base(Joker_Event_Type.CompleteBuilding)
        {
            arg = new CompleteBuildingArgs();
        }
    }

    public class CompleteBuildingArgs : EventArgs
    {
        /// <summary>
        /// Set by SendCompleteBuilding and is the only compared field.
        /// </summary>
        public BuildingDetailType_Enum BuildingType;
        public CompleteBuildingArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            CompleteBuildingArgs tRightVal = RightVal as CompleteBuildingArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = BuildingType == tRightVal.BuildingType;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class MadeEquipmentEvt : JEvent
    {
        public MadeEquipmentEvt()
            : base(Joker_Event_Type.MadeEquipment)
        {
            arg = new MadeEquipmentArgs();
        }
    }

    public class MadeEquipmentArgs : EventArgs
    {
        /// <summary>
        /// Single flag compared by ArgEquals, false by default.
        /// </summary>
        public bool enable = false;
        public MadeEquipmentArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            MadeEquipmentArgs tRightVal = RightVal as MadeEquipmentArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class WearEquipmentEvt : JEvent 
    {
        public WearEquipmentEvt() : base(Joker_Event_Type.WearEquipment)
        {
            arg = new WearEquipmentArgs();
        }
    }

    public class WearEquipmentArgs : EventArgs
    {
        public bool enable = false;
        /// <summary>
        /// uint index, 0 by default, set by SendWearEquipment along with enable.
        /// </summary>
        public uint uindex = 0;
        public WearEquipmentArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            WearEquipmentArgs tRightVal = RightVal as WearEquipmentArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            // Both the flag and the index must match.
            ret = (enable == tRightVal.enable && uindex == tRightVal.uindex);
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class PVPAttackEvt : JEvent
    {
        public PVPAttackEvt() : base(Joker_Event_Type.PVPAttack)
        {
            arg = new PVPAttackEvtArgs();
        }
    }

    public class PVPAttackEvtArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false and is the only compared field. Instances fall into exactly two
        /// equality groups, true and false.
        /// </summary>
        public bool enable = false;
        public PVPAttackEvtArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            PVPAttackEvtArgs tRightVal = RightVal as PVPAttackEvtArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class KillUnitEvt : JEvent
    {
        public KillUnitEvt() : base(Joker_Event_Type.KillUnit)
        {
            arg = new KillUnitEvtArgs();
        }
    }

    public class KillUnitEvtArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public KillUnitEvtArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            KillUnitEvtArgs tRightVal = RightVal as KillUnitEvtArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class HeroStrengthenEvt : JEvent
    {
        public HeroStrengthenEvt() : base(Joker_Event_Type.HeroStrengthen)
        {
            arg = new HeroStrengthenArgs();
        }
    }

    public class HeroStrengthenArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public HeroStrengthenArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            HeroStrengthenArgs tRightVal = RightVal as HeroStrengthenArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class DefendArmyEvt : JEvent
    {
        public DefendArmyEvt() : base(Joker_Event_Type.DefendArmy)
        {
            arg = new DefendArmyArgs();
        }
    }

    public class DefendArmyArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public DefendArmyArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            DefendArmyArgs tRightVal = RightVal as DefendArmyArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class ProduceUnitEvt : JEvent
    {
        public ProduceUnitEvt() : base(Joker_Event_Type.ProduceUnit)
        {
            arg = new ProduceUnitArgs();
        }
    }

    public class ProduceUnitArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public ProduceUnitArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            ProduceUnitArgs tRightVal = RightVal as ProduceUnitArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class ProduceMaxUnitEvt : JEvent
    {
        public ProduceMaxUnitEvt() : base(Joker_Event_Type.ProduceMaxUnit)
        {
            arg = new ProduceMaxUnitArgs();
        }
    }

    public class ProduceMaxUnitArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public ProduceMaxUnitArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            ProduceMaxUnitArgs tRightVal = RightVal as ProduceMaxUnitArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class TalentPointsEvt : JEvent
    {
        public TalentPointsEvt()
            : base(Joker_Event_Type.TalentPoints)
        {
            arg = new TalentPointsArgs();
        }
    }

    public class TalentPointsArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public TalentPointsArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            TalentPointsArgs tRightVal = RightVal as TalentPointsArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class UnitUpgradeEvt : JEvent
    {
        public UnitUpgradeEvt()
            : base(Joker_Event_Type.UnitUpgrade)
        {
            arg = new UnitUpgradeArgs();
        }
    }

    public class UnitUpgradeArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public UnitUpgradeArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            UnitUpgradeArgs tRightVal = RightVal as UnitUpgradeArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class EnterInstanceEvt : JEvent
    {
        public EnterInstanceEvt()
            : base(Joker_Event_Type.EnterInstance)
        {
            arg = new EnterInstanceArgs();
        }
    }

    public class EnterInstanceArgs : EventArgs
    {
        /// <summary>
        /// Only field, compared on its own.
        /// </summary>
        public bool enable = false;
        public EnterInstanceArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            EnterInstanceArgs tRightVal = RightVal as EnterInstanceArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = enable == tRightVal.enable;
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class SpendDiamondEvt : JEvent
    {
        /// <summary>
        /// Dispatched under the ShowUI type rather than a type of its own, so it reaches the ShowUI
        /// listeners and the All listeners.
        /// </summary>
        public SpendDiamondEvt()
            : base(Joker_Event_Type.ShowUI)
        {
            arg = new SpendDiamondArgs();
        }
    }

    public class SpendDiamondArgs : EventArgs
    {
        /// <summary>
        /// Carried alongside enable. It is never assigned in this class, so it keeps the enum
        /// default unless a caller sets it.
        /// </summary>
        public SHOW_UI_TYPE uiType;
        public bool enable = false;
        public SpendDiamondArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            SpendDiamondArgs tRightVal = RightVal as SpendDiamondArgs;
            if (null == tRightVal)
                return false;

            bool ret = false;
            ret = (uiType == SHOW_UI_TYPE.SUT_SPENDDIAMOND &&
                    enable == tRightVal.enable);
            return ret;
        }
    }
}

namespace JokerEvent
{
    public class SentAllSoldierEvt : JEvent
    {
        public SentAllSoldierEvt() : base(Joker_Event_Type.SentAllSoldier)
        {
            arg = new SentAllSoldierArgs();
        }
    }

    public class SentAllSoldierArgs : EventArgs
    {
        /// <summary>
        /// ushort unit index set by SentAllSoldiersEvent.
        /// </summary>
        public ushort unitIndex;
        public SentAllSoldierArgs() { }
        public override bool ArgEquals(EventArgs RightVal)
        {
            SentAllSoldierArgs tRightVAl = RightVal as SentAllSoldierArgs;
            if (null == tRightVAl)
                return false;

            bool ret = false;
            // Equal exactly when the unit indices match.
            ret = this.unitIndex == tRightVAl.unitIndex;
            return ret;
        }
    }
}
