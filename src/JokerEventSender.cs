/*
 * Static helpers that each build one event, set its args from the parameters and pass it to
 * JokerEventDispatcher.fireEvent, so the listeners' ProcessJokerEvent runs before the helper
 * returns. Most helpers create a fresh args object and assign it over the default made by the
 * event constructor. SendPickBuilding instead fills that default in place, and helpers without
 * parameters fire the event with its default args. Any args field a helper does not take keeps its
 * default; for example, enable stays false.
 */
using System;
using JokerEvent;

public static class JokerEventSender
{
    public static void SendGoAttack(bool enable)
    {
        // A new event is built per call, so listeners never see state left over from an earlier
        // send.
        GoAttackEvt tEvt = new GoAttackEvt();
        // Replaces the default args made by the constructor with one whose enable comes from the
        // caller.
        GoAttackArgs tArgs = new GoAttackArgs();
        tArgs.enable = enable;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);

    }

    public static void SendBattleBegin()
    {
        BattleBeginEvt tEvt = new BattleBeginEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendEnterGameAttack()
    {
        EnterGameAttackEvt tEvt = new EnterGameAttackEvt();
        // Assigns a new empty args object over the constructor's default before firing.
        tEvt.arg = new EnterGameAttackArgs();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendEnterDefence()
    {
        EnterDefenceMapEvt tEvt = new EnterDefenceMapEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendPickBuilding(BuildingDetailType_Enum BuildingType)
    {
        PickBuildingEvt tEvt = new PickBuildingEvt();
        // Reuses the args created by the PickBuildingEvt constructor, so the as-cast finds a
        // PickBuildingArgs and tArgs is non-null.
        PickBuildingArgs tArgs = (tEvt.arg as PickBuildingArgs);
        tArgs.BuildingType = BuildingType;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendConstructBuilding(BuildingDetailType_Enum BuildingType)
    {
        ConstructBuildingEvt tEvt = new ConstructBuildingEvt();
        // Builds and assigns its own args instead of filling the default one.
        ConstructBuildingArgs tArgs = new ConstructBuildingArgs();
        tArgs.BuildingType = BuildingType;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendCompleteBuilding(BuildingDetailType_Enum BuildingType)
    {
        CompleteBuildingEvt tEvt = new CompleteBuildingEvt();
        CompleteBuildingArgs tArgs = new CompleteBuildingArgs();
        tArgs.BuildingType = BuildingType;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendEnterHomeland()
    {
        EnterHomelandEvt tEvt = new EnterHomelandEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendPickDungeon(uint InstanceID)
    {
        PickInstanceEvt tEvt = new PickInstanceEvt();
        // Only InstID is set; enable stays false and uiType keeps its enum default.
        PickInstanceArgs tArgs = new PickInstanceArgs();
        tArgs.InstID = InstanceID;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
        
    }

    public static void SendEnterWorldMap()
    {
        // Fired with its default args, so enable is false.
        EnterWorldMapEvt tEvt = new EnterWorldMapEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendSaveNickName()
    {
        SaveNickNameEvt tEvt = new SaveNickNameEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendPickHero(int unitIndex)
    {
        // The int unitIndex goes straight into HeroPickArgs.UnitIndex.
        HeroPickEvt tEvt = new HeroPickEvt();
        HeroPickArgs tArgs = new HeroPickArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// One-argument overload: skillID stays 0. A call with a single ushort also binds here, since
    /// this is the only one-argument overload.
    /// </summary>
    public static void SendHeroSkillReady(int unitIndex)
    {
        HeroSkillReadyEvt tEvt = new HeroSkillReadyEvt();
        HeroSkillReadyArgs tArgs = new HeroSkillReadyArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// UInt16 and ushort are the same type, so unitIndex is copied into PutUnitArgs.UnitIndex
    /// unchanged.
    /// </summary>
    public static void SendPutUnit(UInt16 unitIndex)
    {
        PutUnitEvt tEvt = new PutUnitEvt();
        PutUnitArgs tArgs = new PutUnitArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendFinishAchieve(UInt16 id)
    {
        FinishAchieveEvt tEvt = new FinishAchieveEvt();
        FinishAchieveArgs tArgs = new FinishAchieveArgs();
        tArgs.AchievementID = id;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendGetNewPeon(UInt16 id)
    {
        // Sets index only; enable keeps its false default.
        GetNewPeonEvt tEvt = new GetNewPeonEvt();
        GetNewPeonArgs tArgs = new GetNewPeonArgs();
        tArgs.index = id;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Both UInt16 values widen to the int fields of HeroSkillReadyArgs.
    /// </summary>
    public static void SendHeroSkillReady(UInt16 unitIndex, UInt16 skillID)
    {
        HeroSkillReadyEvt tEvt = new HeroSkillReadyEvt();
        HeroSkillReadyArgs tArgs = new HeroSkillReadyArgs();
        tArgs.UnitIndex = unitIndex;
        tArgs.skillID = skillID;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendHeroCastSkill(UInt16 unitIndex)
    {
        HeroCastSkillEvt tEvt = new HeroCastSkillEvt();
        HeroCastSkillArgs tArgs = new HeroCastSkillArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendHeroGetIn(UInt16 unitIndex)
    {
        HeroGetInEvt tEvt = new HeroGetInEvt();
        HeroGetInArgs tArgs = new HeroGetInArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendChangeToUnit(UInt16 unitIndex)
    {
        ChangeToUnitEvt tEvt = new ChangeToUnitEvt();
        ChangeToUnitArgs tArgs = new ChangeToUnitArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendHeroAttack(UInt16 unitIndex)
    {
        HeroAttackEvt tEvt = new HeroAttackEvt();
        HeroAttackArgs tArgs = new HeroAttackArgs();
        tArgs.UnitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }    

    /// <summary>
    /// Sets both fields that ShowUIArgs.ArgEquals compares.
    /// </summary>
    public static void SendShowUI(SHOW_UI_TYPE uiType, bool enable)
    {
        ShowUIEvt tEvt = new ShowUIEvt();
        ShowUIArgs tArgs = new ShowUIArgs();
        tArgs.uiType = uiType;
        tArgs.enable = enable;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Sets both the flag and the index that WearEquipmentArgs compares.
    /// </summary>
    public static void SendWearEquipment(UInt32 uindex, bool enable)
    {
        WearEquipmentEvt tEvt = new WearEquipmentEvt();
        WearEquipmentArgs tArgs = new WearEquipmentArgs();
        tArgs.enable = enable;
        tArgs.uindex = uindex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    public static void SendMoveScreen()
    {
        MoveScreenEvt tEvt = new MoveScreenEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Fires with default, field-less args.
    /// </summary>
    public static void SendActionQueueCompelete()
    {
        ActionQueueCompleteEvt tEvt = new ActionQueueCompleteEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Fills the unit index that SentAllSoldierArgs compares.
    /// </summary>
    public static void SentAllSoldiersEvent(ushort unitIndex)
    {
        SentAllSoldierEvt tEvt = new SentAllSoldierEvt();
        SentAllSoldierArgs tArgs = new SentAllSoldierArgs();
        tArgs.unitIndex = unitIndex;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Fires the event as constructed, with no fields set by this helper.
    /// </summary>
    public static void HasReachedMaxSoldierCount()
    {
        HasReachMaxSoldiersEvt tEvt = new HasReachMaxSoldiersEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// lv arrives as a byte, so callers can pass levels only from 0 to 255. It is stored in currLv
    /// together with the unit index.
    /// </summary>
    public static void SendUpgradeHeroSkillEvt(ushort unitIndex, byte lv)
    {
        UpgradeHeroSkillLvEvt tEvt = new UpgradeHeroSkillLvEvt();
        UpgradeHeroSkillLvArgs tArgs = new UpgradeHeroSkillLvArgs();
        tArgs.unitIndex = unitIndex;
        tArgs.currLv = lv;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);        
    }

    /// <summary>
    /// Copies the dialogue id into the args before firing.
    /// </summary>
    public static void SendEndOfDialogueEvt(int dialogueID)
    {
        EndOfDialogueEvt tEvt = new EndOfDialogueEvt();
        EndOfDialogueEvtArgs tArgs = new EndOfDialogueEvtArgs();
        tArgs.dialogueID = dialogueID;
        tEvt.arg = tArgs;
        JokerEventDispatcher.fireEvent(tEvt);
    }

    /// <summary>
    /// Fires the event as constructed, with no fields set by this helper.
    /// </summary>
    public static void SendPutAllUnits()
    {
        PutAllUnitsEvt tEvt = new PutAllUnitsEvt();
        JokerEventDispatcher.fireEvent(tEvt);
    }
}
