/*
 * Quest and tutorial guide steps that each point the player at one piece of UI and then wait for a
 * matching game event. Every class follows the same cycle. EnterAction stores the step's argument
 * in mParam and shows a touch-tip arrow or world-map arrow. CheckEvent returns true once the
 * expected event arrives, which for most steps is a ShowUI event for a given screen with enable
 * set. ExitAction removes the tips, cancels the camera mask in forced-guide mode for some steps,
 * and hands back mParam. Several steps read mParam as a QuestObjectParam in CheckEvent, so
 * EnterAction must run before CheckEvent and ExitAction.
 */
using System;
using inch.dramevo;
using UnityEngine;

namespace FenreBex
{
    public class SelectHomelandWhichBuilding : GuideInstance<SelectHomelandWhichBuilding>, GuideAction
    {
        /// <summary>
        /// Pairs the UI screen whose ShowUI event finishes the step with the building whose entry
        /// in the homeland building list gets the arrow.
        /// </summary>
        public struct QuestBuildingType
        {
            public JokerEvent.SHOW_UI_TYPE uiType;
            public BuildingDetailType_Enum buildingType;
        }

        /// <summary>
        /// Maps a quest objective to its screen and building through a switch. Quest types with no
        /// case keep SUT_NONE and BuildingDType_None. EnterAction and CheckEvent both call this, so
        /// one mapping decides where the arrow points and what completes the step. For example,
        /// QOT_PRODUCEEQUIP and QOT_EXCLUSIVEEQUIP_LEVEL both give SUT_SMITHY with
        /// BuildingDType_Smithy.
        /// </summary>
        public QuestBuildingType GetGuideType(QuestObjectType type, QuestObjectParam param)
        {
            QuestBuildingType retVal = new QuestBuildingType();
            JokerEvent.SHOW_UI_TYPE uiType = JokerEvent.SHOW_UI_TYPE.SUT_NONE;
            BuildingDetailType_Enum buildingType = BuildingDetailType_Enum.BuildingDType_None;
            switch (type)
            {
                case QuestObjectType.QOT_BLACKMARKETDEAL:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_BLACKMARKET;
                        buildingType = BuildingDetailType_Enum.BuildingDType_BlackMarket;
                    }
                    break;
                case QuestObjectType.QOT_PRODUCEEQUIP:
                case QuestObjectType.QOT_EXCLUSIVEEQUIP_LEVEL:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_SMITHY;
                        buildingType = BuildingDetailType_Enum.BuildingDType_Smithy;
                    }
                    break;
                case QuestObjectType.QOT_PLACEDEFENDARMY:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_DEFENDARMY;
                        buildingType = BuildingDetailType_Enum.BuildingDType_Fort;
                    }
                    break;
                // Unit level-up always opens the training screen. The building depends on the
                // unit's defence type in the UnitBaseInfo table: traps go to TrapTechnology,
                // buildings go to DefenceTechnology, and every other type goes to
                // AttackTechnology.
                case QuestObjectType.QOT_UNITLVUP:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_TRAIN;
                        // Reads the unitLvUp body of the quest parameter, so for this objective
                        // type the parameter must carry that body.
                        int unitID = (int)param.body.unitLvUp.unitIndex.GetValue();
                        DefenceTypeEnum unitType = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().GetUnitTypeById(unitID);
                        if (unitType == DefenceTypeEnum.DefenceType_Trap)
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_TrapTechnology;
                        }
                        else if (unitType == DefenceTypeEnum.DefenceType_Build)
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_DefenceTechnology;
                        }
                        else
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_AttackTechnology;
                        }
                    }
                    break;
                // Tower and trap upgrades use the training screen with a fixed technology building
                // and need no table lookup.
                case QuestObjectType.QOT_UPGRADE_TOWER:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_TRAIN;
                        buildingType = BuildingDetailType_Enum.BuildingDType_DefenceTechnology;
                    }
                    break;
                case QuestObjectType.QOT_UPGRADE_TRAP:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_TRAIN;
                        buildingType = BuildingDetailType_Enum.BuildingDType_TrapTechnology;
                    }
                    break;
                // Both the population objective and the unit-count objective lead to the infantry
                // barracks.
                case QuestObjectType.QOT_CURPOPULATION:
                case QuestObjectType.QOT_UNITNUM:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUI_BARRACK;
                        buildingType = BuildingDetailType_Enum.BuildingDType_InfantryBar;
                    }
                    break;
                case QuestObjectType.QOT_GAMBLING:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_CASINO;
                        buildingType = BuildingDetailType_Enum.BuildingDType_GamblingHouse;
                    }
                    break;
                // Selling goes through the storage-building chooser and targets the warehouse.
                case QuestObjectType.QOT_SALE:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_STORE_BUILDING;
                        buildingType = BuildingDetailType_Enum.BuildingDType_Warehouse;
                    }
                    break;
                // All three alliance objectives share the alliance building and its chooser
                // screen.
                case QuestObjectType.QOT_APPLY_CONFRATERNITY:
                case QuestObjectType.QOT_JOINCONFRATERNITY:
                case QuestObjectType.QOT_CONTRIBUTEARMY:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING;
                        buildingType = BuildingDetailType_Enum.BuildingDType_Alliance;
                    }
                    break;
                // Uses the same defence-type split as unit level-up, but takes the unit id from
                // the unitSkill body's unitType field instead.
                case QuestObjectType.QOT_UNIT_SKILL:
                    {
                        uiType = JokerEvent.SHOW_UI_TYPE.SUT_TRAIN;
                        int unitID = (int)param.body.unitSkill.unitType.GetValue();
                        DefenceTypeEnum unitType = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().GetUnitTypeById(unitID);
                        if (unitType == DefenceTypeEnum.DefenceType_Trap)
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_TrapTechnology;
                        }
                        else if (unitType == DefenceTypeEnum.DefenceType_Build)
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_DefenceTechnology;
                        }
                        else
                        {
                            buildingType = BuildingDetailType_Enum.BuildingDType_AttackTechnology;
                        }
                    }
                    break;
            }
            // Copies the locals into a fresh struct, so an unmatched type returns the two "none"
            // values set at the top.
            retVal.buildingType = buildingType;
            retVal.uiType = uiType;
            return retVal;
        }

        /// <summary>
        /// Finds the target building's position in the player's buildings sorted by their table
        /// Order value, then shows the touch tip at that position.
        /// </summary>
        public void EnterAction(object param = null)
        {
            mParam = param;
            // The argument must be a QuestObjectParam. GetGuideType may also read its body for
            // unit objectives.
            QuestObjectParam questParam = (QuestObjectParam)mParam;
            QuestObjectType type = (QuestObjectType)questParam.type.GetValue();
            QuestBuildingType buildingType = GetGuideType(type, questParam);
            int index = 0;
            // Works on a copy, so removing entries below leaves the user's own building list
            // unchanged.
            System.Collections.Generic.List<BuildingInfo> buildingInfos = new System.Collections.Generic.List<inch.dramevo.BuildingInfo>(GameManager.UserInfoMgr.MyBuildInfo);
            BuildingInfoC_Reader reader = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance();
            // Drops every building whose table Order is 0, so those buildings never count toward
            // the index. The loop runs backwards so that RemoveAt does not shift entries that have
            // not been visited yet.
            for (int i = buildingInfos.Count - 1; i >= 0; i--)
            {
                var detail = buildingInfos[i];
                byte order = reader.getInfo(detail.type.GetValue()).Order.GetValue();
                if (order == 0)
                {
                    buildingInfos.RemoveAt(i);
                }
            }
            // Builds an insertion-sorted linked list in ascending Order. Each building goes before
            // the first node with a strictly greater Order, otherwise at the end, so equal Orders
            // keep list order. Example with orders A3, B1, C3, D2: [A3], then [B1, A3], then [B1,
            // A3, C3], then [B1, D2, A3, C3].
            var pResult = new System.Collections.Generic.LinkedList<inch.dramevo.BuildingInfo>();
            int buildingCount = buildingInfos.Count;
            for (int i = 0; i < buildingCount; i++)
            {
                var building = buildingInfos[i];
                // The first building starts the list. Each later building is placed by comparing
                // Orders.
                if (pResult.Count == 0)
                {
                    pResult.AddFirst(building);
                }
                else
                {
                    byte order = reader.getInfo(building.type.GetValue()).Order.GetValue();
                    var current = pResult.First;
                    bool bInsert = false;
                    while (current != null)
                    {
                        // The Order of every node is looked up again on each pass, so insertion
                        // costs one table lookup per node visited.
                        byte order_c = reader.getInfo(current.Value.type.GetValue()).Order.GetValue();
                        if (order_c > order)
                        {
                            bInsert = true;
                            pResult.AddBefore(current, building);
                            break;
                        }
                        current = current.Next;
                    }
                    if (!bInsert)
                    {
                        pResult.AddLast(building);
                    }
                }
            }
            // Walks the sorted list until the first building whose type equals the target. The
            // index counts the buildings before it. If several buildings share the type, the
            // earliest in sorted order wins. If none matches, no tip is shown.
            for (System.Collections.Generic.LinkedList<inch.dramevo.BuildingInfo>.Enumerator it = pResult.GetEnumerator(); it.MoveNext(); )
            {
                BuildingInfo info = it.Current;
                int buildInfoType = info.type.GetValue();
                if (buildInfoType == (int)buildingType.buildingType)
                {
                    UITouchTipsManager.getInstance().ShowTouchTipsHomelandWhichBuilding(index);
                    break;
                }
                else
                {
                    ++index;
                }
            }
        }

        /// <summary>
        /// Cancels the forced-guide camera mask before clearing all tips, then returns the quest
        /// parameter stored by EnterAction.
        /// </summary>
        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Recomputes the expected screen from mParam on every event instead of caching it. The
        /// step completes when that screen is shown with enable true. For unmapped quest types, the
        /// expected screen is SUT_NONE.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                // Uses an "as" cast, so the argument is read as ShowUIArgs only when it really is
                // one.
                var show = evt.arg as JokerEvent.ShowUIArgs;
                var questParam = (QuestObjectParam)mParam;
                QuestObjectType type = (QuestObjectType)questParam.type.GetValue();
                var buildType = GetGuideType(type, questParam);
                JokerEvent.SHOW_UI_TYPE uiType = buildType.uiType;
                if (show.uiType == uiType && show.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the homeland hero button. The step finishes when the hero-button ShowUI event
    /// arrives with enable set.
    /// </summary>
    public class HomelandHeroButton : GuideInstance<HomelandHeroButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HomeLandHeroButton();
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_HERO_BUTTON 
                    && show.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Points at the card of the first hero that can be upgraded. A result of -1 (no such hero)
    /// falls back to card 0, so a tip is still shown.
    /// </summary>
    public class HomelandWhichHeroAdvance : GuideInstance<HomelandWhichHeroAdvance>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            int index = HeroControl.GetInstance().GetFirstHeroCanUpgrade();
            if (index == -1)
                index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(index);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// The five hero-card steps in this file all finish on the same SUT_HOMELAND_WHICH_HERO
        /// event and differ only in which card EnterAction picks.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Same flow as the advance step, but picks the first hero whose leadership can be upgraded,
    /// again using card 0 when the lookup returns -1.
    /// </summary>
    public class HomelandWhichHeroLeaderShip : GuideInstance<HomelandWhichHeroLeaderShip>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            int index = HeroControl.GetInstance().GetFirstHeroCanUpgradeLeaderShip();
            if (index == -1)
                index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(index);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Picks the first hero whose talent gift can be updated and passes the returned index to the
    /// card tip unchanged.
    /// </summary>
    public class HomelandWhichHeroTalentGift : GuideInstance<HomelandWhichHeroTalentGift>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            int index = HeroControl.GetInstance().GetFirstHeroCanUpdateTalentGift();
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(index);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Picks the first hero with an upgradable skill. When there is none, it shows hint text 7009
    /// as a two-second screen error, clears every action queued in QuestGuider, and returns without
    /// showing a tip.
    /// </summary>
    public class HomelandWhichHeroSkill : GuideInstance<HomelandWhichHeroSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            int index = HeroControl.GetInstance().GetFirstHeroSkillCanBeUpgraded();
            if (index == -1)
            {
                // The message comes from the TextInfo table through String_Hits_Reader by id, so
                // its wording lives in data rather than here.
                string content = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(7009).content.GetValue();
                GameManager._GMgr.ShowScreenErrorMessage(content, 2.0f);
                GuideInstance<QuestGuider>.getInstance().ClearAllAction();
                return;
            }
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(index);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Asks HeroControl for the first hero matching the UPDATE_EXCLUSIVE_EQUIP selection type, with
    /// the same fallback from -1 to card 0.
    /// </summary>
    public class HomelandWhichHeroExclusiveEquipSkill : GuideInstance<HomelandWhichHeroExclusiveEquipSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            int index = HeroControl.GetInstance().GetFirstHeroExclusiveEquip((int)E_HERO_DETAIL_IN_INVENTORY_SELECT_TYPE.UPDATE_EXCLUSIVE_EQUIP);
            if (index == -1)
                index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(index);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Finds the hero UI object, gets its exclusive-skill element and its camera, and shows a
    /// generic touch tip there using the DownHand tip style.
    /// </summary>
    public class ExclusiveEquipSkillPage : GuideInstance<ExclusiveEquipSkillPage>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            var ojb = HomelandUIMnger.GetGameObject( UI_Manager.UI_ObjectType.ResObject_Hero);
            var skillObj = UI_Hero_Manager.GetExclusiveSkill_Obj(ojb);
            var mainCamera = UI_Hero_Manager.GetMainCamera(ojb);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, skillObj, mainCamera, UI_Type_TouchTip.DownHand);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_EXCLUSIVEEQUIP_SKILL_PAGE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Same lookup as the exclusive-skill page, but targets the hero's advance button with the
    /// default tip style.
    /// </summary>
    public class HeroAdvance : GuideInstance<HeroAdvance>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            var ojb = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            var skillObj = UI_Hero_Manager.GetAdvanceButton_Obj(ojb);
            var mainCamera = UI_Hero_Manager.GetMainCamera(ojb);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, skillObj, mainCamera);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HERO_ADVANCE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Shows the homeland building-button tip and passes the forced-guide flag through. It finishes
    /// on a SUT_NONE ShowUI event with enable true.
    /// </summary>
    public class SelectBuildingUpgrade : GuideInstance<SelectBuildingUpgrade>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HomeLandBuilingButton(TutorialUtils.forceGuide);
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_NONE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Decides whether the quest's building is the castle or appears in the castle-upgrade
    /// requirements for the castle's current highest level. If it does, this step raises the
    /// building-page ShowUI event itself instead of showing a tip.
    /// </summary>
    public class SelectBuildingUpgrade2 : GuideInstance<SelectBuildingUpgrade2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            bool bMainBuilding = false;
            var questParam = (QuestObjectParam)param;
            // Reads the upgradeBuilding body, so the quest parameter must describe a building
            // upgrade.
            BuildingDetailType_Enum buildingType = (BuildingDetailType_Enum)questParam.body.upgradeBuilding.buildingType.GetValue();
            int castleLv = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);
            var req_list = BuildingInfoSpot.GetCastleUpgradeRequirement(castleLv);
            foreach (var req in req_list)
            {
                BuildingDetailType_Enum castleBuildingType = (BuildingDetailType_Enum)req.id.GetValue();
                // The castle test sits inside the loop. With an empty requirement list the loop
                // never runs, so even the castle takes the branch-upgrade path.
                if (buildingType == castleBuildingType || buildingType == BuildingDetailType_Enum.BuildingDType_Castle)
                {
                    bMainBuilding = true;
                    break;
                }
            }
            if (bMainBuilding)
            {
                // Sends the SUT_CHOOSEBUILDINGPAGE ShowUI event that this step's CheckEvent
                // accepts, so the step can finish without the player tapping anything.
                JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEBUILDINGPAGE, true);
            }
            else
            {
                // A building outside the castle requirements gets a tip on the branch-upgrade
                // button instead.
                UITouchTipsManager.getInstance().ShowTouchTips_BuildingUI_ButtonBranchUpgarde(TutorialUtils.forceGuide);
            }
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEBUILDINGPAGE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Points into the upgrade list. The castle goes straight to the castle upgrade button and
    /// returns early. A castle requirement is pointed at by its position in the main list. Any
    /// other building is pointed at by its cache index in the branch list.
    /// </summary>
    public class SelectBuildingUpgrade3 : GuideInstance<SelectBuildingUpgrade3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            bool bMainBuilding = false;
            var questParam = (QuestObjectParam)param;
            BuildingDetailType_Enum buildingType = (BuildingDetailType_Enum)questParam.body.upgradeBuilding.buildingType.GetValue();
            if (buildingType == BuildingDetailType_Enum.BuildingDType_Castle)
            {
                UITouchTipsManager.getInstance().ShowTouchTips_CastleUpgradeButton();
                return;
            }
            int castleLv = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Castle);
            var req_list = BuildingInfoSpot.GetCastleUpgradeRequirement(castleLv);
            // The index counts the requirements before the match. For example, with requirements
            // Smithy, Fort, Warehouse and target Fort, the loop stops with index 1.
            int index = 0;
            foreach (var req in req_list)
            {
                BuildingDetailType_Enum castleBuildingType = (BuildingDetailType_Enum)req.id.GetValue();
                if (buildingType == castleBuildingType || buildingType == BuildingDetailType_Enum.BuildingDType_Castle)
                {
                    bMainBuilding = true;
                    break;
                }
                ++index;
            }
            if (bMainBuilding)
            {
                UITouchTipsManager.getInstance().ShowTouchTips_BuildingUI_MainUpgradeList(index, TutorialUtils.forceGuide);
            }
            else
            {
                // Buildings not in the requirements use UI_Building_Data's cache index as their
                // list position instead of a requirement position.
                int cacheIndex = UI_Building_Data.GetDataCacheIndex(buildingType);
                UITouchTipsManager.getInstance().ShowTouchTips_BuildingUI_BranchUpgradeList(cacheIndex);
            }
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Points at the building UI close button. Unlike the other steps, it finishes on a SUT_NONE
    /// ShowUI event with enable false.
    /// </summary>
    public class SelectBuildingUpgrade4 : GuideInstance<SelectBuildingUpgrade4>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            UITouchTipsManager.getInstance().ShowTouchTips_BuildingUI_ButtonClose(TutorialUtils.forceGuide);
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
                // In forced-guide mode, after the camera mask is cancelled, this step also sends
                // the action-queue-complete event.
                JokerEventSender.SendActionQueueCompelete();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_NONE)
                {
                    if (!show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Shows nothing. It simply waits for any EnterHomeland event, whatever its argument.
    /// </summary>
    public class ComeBackHomeland : GuideInstance<ComeBackHomeland>, GuideAction
    {
        public void EnterAction(object param = null)
        {
        }

        /// <summary>
        /// Passes back whatever mParam already holds, because this step's EnterAction never stores
        /// its argument.
        /// </summary>
        public object ExitAction()
        {
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.EnterHomeland)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Looks up the quest's equipment in the EquipmentInfo table. Exclusive equipment gets the
    /// arrow on the smithy "improved" button, and any other type gets it on the forge button.
    /// </summary>
    public class MadeEquipmentButton : GuideInstance<MadeEquipmentButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            var questParam = (QuestObjectParam)param;
            // Reads the produceEquip body, so the quest parameter must describe equipment
            // production.
            int equipment_id = (int)questParam.body.produceEquip.equipType.GetValue();
            EquipmentInfo_Reader reader = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance();
            var info = reader.getInfo(equipment_id);
            UITouchTipsManager mgr = UITouchTipsManager.getInstance();
            if (info.type.GetValue() == (byte)EquipTypeEnum.ET_EXCLUSIVE)
            {
                mgr.ShowTouchTips_Smithy_ButtonImproved();
            }
            else
            {
                mgr.ShowTouchTips_Smithy_ButtonForge();
            }
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEPRODUCE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the smithy create button. It finishes when the produce-button ShowUI event is
    /// enabled and cancels the camera mask in forced-guide mode.
    /// </summary>
    public class ProduceButton : GuideInstance<ProduceButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_SmithyCreateButton();
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_PRODUCE_BUTTON)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the equipment info card. It finishes on the enabled equipment-info-card ShowUI
    /// event.
    /// </summary>
    public class EquipInfoCard : GuideInstance<EquipInfoCard>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_EquipInfoCard();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_EQUIPINFO_CARD)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the smithy produce page's close button. It finishes on the enabled
    /// produce-page-close event.
    /// </summary>
    public class ProducePageCloseButton : GuideInstance<ProducePageCloseButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_SmithyProduceCloseButton();
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_PRODUCE_PAGE_CLOSE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the homeland attack button. It finishes when the attack screen is shown.
    /// </summary>
    public class HomelandAttackButton : GuideInstance<HomelandAttackButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_AttackButton();
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ATTACK)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the story button. It finishes when the instance chooser screen is shown.
    /// </summary>
    public class InstanceChallengeButton : GuideInstance<InstanceChallengeButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_StoryButton();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEINSTANCE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Converts the quest's instance id to a level id through the user info manager, then places an
    /// arrow on that level in the world map.
    /// </summary>
    public class InstanceLevel : GuideInstance<InstanceLevel>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            var questParam = (QuestObjectParam)param;
            UInt32 instanceID = questParam.body.instancePass.instanceID.GetValue();

            UserInfoManager _userinfo = GameManager.UserInfoMgr;
            int levelId = _userinfo.GetLevelIDByInstanceID(instanceID);
            GameWorldmap.gCtl.ShowArrowOnInstance((UInt32)levelId);
        }

        /// <summary>
        /// Cancels the world map's instance camera mask rather than the shared one. It clears no
        /// touch tips, because this step's arrow belongs to the world map.
        /// </summary>
        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                GameWorldmap.gCtl.CancelInstanceCameraMask();
            }
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE)
                {
                    if (show.enable)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
