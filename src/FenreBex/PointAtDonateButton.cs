/*
 * Defines tutorial guide steps. Each step points the player at one control and then waits for a
 * matching game event. Most steps follow the same GuideAction cycle. EnterAction stores the
 * caller's param in the inherited mParam and asks UITouchTipsManager to show a tip, sometimes
 * after finding a button and its camera inside a homeland UI object. CheckEvent returns true when
 * a ShowUI event carries the step's SHOW_UI_TYPE with the expected enable flag. ExitAction clears
 * tips and returns mParam. When TutorialUtils.forceGuide is set, several steps also show or cancel
 * a camera mask, so EnterAction and ExitAction are meant to run as a pair.
 */
using UnityEngine;

namespace FenreBex
{
    /// <summary>
    /// Points at the alliance donate button through a dedicated tip method, so no target lookup is
    /// needed. The step completes once the donate UI reports that it is shown.
    /// </summary>
    public class PointAtDonateButton : GuideInstance<PointAtDonateButton>, GuideAction
    {
        /// <summary>
        /// param is kept in mParam only so ExitAction can hand it back; the step itself never reads
        /// it.
        /// </summary>
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_DonateButton();
        }

        public object ExitAction()
        {
            // Tips are cleared before param is returned, so the caller gets the value only after
            // this step's tip has been removed.
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            // Only ShowUI events are inspected. The 'as' cast to ShowUIArgs is reached only after
            // the type check, so events of any other type return false without touching evt.arg.
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;

                // Both conditions must hold. The donate UI type with enable false leaves the step
                // waiting, and so does any other UI type with enable true.
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_DONATE
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;          
        }
    }

    /// <summary>
    /// Same cycle as the donate step, but the tip targets the alliance apply-army button. The step
    /// completes when SUT_ALLIANCE_APPLY_DETAIL is shown with enable true.
    /// </summary>
    public class PointAtApplyAllyArmyButton : GuideInstance<PointAtApplyAllyArmyButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ApplyAllyArmyButton();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;

                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_APPLY_DETAIL
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Uses the smithy's dedicated improved-button tip and completes when the exclusive-equip
    /// button UI type is shown. UpgradeExclusiveEquip below finds a smithy button itself instead.
    /// </summary>
    public class SmithyExclusiveEquipButton : GuideInstance<SmithyExclusiveEquipButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_Smithy_ButtonImproved();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_SMITHY_EXCLUSIVE_EQUIP_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;          
        }
    }

    /// <summary>
    /// Finds its target at run time. The smithy UI object supplies both the improved button and its
    /// main camera, and both are passed to the generic tip.
    /// </summary>
    public class UpgradeExclusiveEquip : GuideInstance<UpgradeExclusiveEquip>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;

            // 获取位置
            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Smithy);
            // The button and the camera come from the same smithy object, and ShowTouchTips_Common
            // also receives the smithy UI type. All three arguments describe one UI, so changing
            // one of them means changing the others to match.
            var button = UI_Smithy_Manager.GetButton_Improved_Obj(ui_hero_obj);
            var cam = UI_Smithy_Manager.Get_MainCam(ui_hero_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Smithy,
                button,
                cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;

                // UpgradeExclusiveEquipSkill below waits for this same SUT_UPGRADE_EXCLUSIVE_EQUIP
                // value, so one ShowUI event satisfies whichever of the two steps is active.
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_EXCLUSIVE_EQUIP
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;          
        }
    }

    /// <summary>
    /// Targets the exclusive-equip skill upgrade button of a specific hero in the hero UI. The
    /// hero's packet position is chosen by HeroControl before the button is looked up.
    /// </summary>
    public class UpgradeExclusiveEquipSkill : GuideInstance<UpgradeExclusiveEquipSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;

            // 获取位置

            // 找到第一个拥有可升级专属装备的英雄
            int heroPacketPosition = HeroControl.GetInstance().GetFirstHeroExclusiveEquip((int)E_HERO_DETAIL_IN_INVENTORY_SELECT_TYPE.UPDATE_EXCLUSIVE_EQUIP);
            // A result of -1 is replaced by position 0, so a tip is still shown rather than the
            // step ending silently. Example: a result of 3 targets the button of packet position
            // 3, while -1 targets position 0.
            if(heroPacketPosition == -1)
            {
                heroPacketPosition = 0;
            }

            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            // The packet position selects which hero row's button is returned, and the camera
            // comes from the same hero UI object so the tip lines up with that row.
            var button = UI_Hero_Manager.GetHeroExclusiveEquipSkillUpgradeBtn_Obj(ui_hero_obj, heroPacketPosition);
            var cam = UI_Hero_Manager.GetMainCamera(ui_hero_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Hero,
                button,
                cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;

                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_EXCLUSIVE_EQUIP
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;          
        }
    }


    /// <summary>
    /// Points at the instance hero button via a dedicated tip method. The step completes when
    /// SUT_CHOOSE_INSTANCE_HERO_BUTTON is shown with enable true.
    /// </summary>
    public class SelectInstanceHeroButton : GuideInstance<SelectInstanceHeroButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;

            UITouchTipsManager.getInstance().ShowTouchTips_InstanceHeroButton();
        }

        public object ExitAction()
        {
            // Under forced guide, ExitAction cancels the current camera mask even though this
            // EnterAction shows none, so any mask current at that moment is removed when the step
            // ends.
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_HERO_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Highlights hero card 0 in the hero UI and freezes the hero list camera while the tip is up.
    /// Drag is restored in ExitAction.
    /// </summary>
    public class SelectHeroCard : GuideInstance<SelectHeroCard>, GuideAction
      {
          public void EnterAction(object param = null)
          {
            this.mParam = param;

            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);

            // Dragging is switched off before the tip is shown, so the card under the tip stays in
            // place. ExitAction switches it back on, so if ExitAction is skipped the list stays
            // fixed.
            UI_Hero_Manager.SetHeroListCameraDragable(ui_hero_obj, false);

            // The card index is fixed at 0, whichever hero happens to occupy that slot.
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(0);
          }

          public object ExitAction()
          {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }

            // The hero UI object is fetched again rather than kept from EnterAction, so drag is
            // restored on whatever object HomelandUIMnger returns at exit time.
            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);

            UI_Hero_Manager.SetHeroListCameraDragable(ui_hero_obj, true);

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
         }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_HERO_CARD
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Shows the castle upgrade tip and completes on SUT_CHOOSEWHICHBUILDING.
    /// SelectCastleUpgradeButton does exactly the same, and SelectHeroEvolutionButton waits for the
    /// same UI type.
    /// </summary>
    public class SelectUpgradeCastle : GuideInstance<SelectUpgradeCastle>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_CastleUpgradeButton();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Places a world-map arrow on the most recent won entry of the player's RoleInstanceInfoList
    /// instead of using a touch tip.
    /// </summary>
    public class SelectMaxPassedInstanceLevel : GuideInstance<SelectMaxPassedInstanceLevel>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            // mParam is stored before either early return, so ExitAction still returns param when
            // no arrow was placed.
            this.mParam = param;
            UserInfoManager userInforManager = GameManager.UserInfoMgr;
            System.Collections.Generic.List<inch.dramevo.RoleInstanceInfo> userPassedInstanceList = GameManager.UserInfoMgr.RoleInstanceInfoList;

            // Starts at the newest entry of RoleInstanceInfoList. An empty list shows no arrow.
            int lastIndex = userPassedInstanceList.Count - 1; 
            if (lastIndex < 0)
            {
                return;
            }
            // An entry with zero wins counts as attempted but not won, so the target moves back
            // exactly one entry. Example: three entries with winTimes 0 on the last gives
            // lastIndex 2, then 1. If the last entry has 4 wins, lastIndex stays at 2. Only one
            // step back is taken, even if the earlier entry also has no wins.
            if (0u >= userPassedInstanceList[lastIndex].winTimes.GetValue())
            {
                --lastIndex; // 当前打到的没胜利
            }
            // A list holding a single entry with no wins reaches -1 here, so the method returns
            // without an arrow.
            if (lastIndex < 0)
            {
                return;
            }
            // The arrow is placed using the level ID that GetLevelIDByInstanceID returns for the
            // chosen entry's instance ID, not the instance ID itself.
            uint actionID = userInforManager.GetLevelIDByInstanceID(userPassedInstanceList[lastIndex].instanceID.GetValue());
            GameWorldmap.gCtl.ShowArrowOnInstance(actionID);
        }

        public object ExitAction()
        {
            // Only UITouchTipsManager tips are cleared; ExitAction does not touch the arrow shown
            // through GameWorldmap.gCtl.
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Highlights an instance card. The card is found by looking up the chosen entry's level record
    /// and locating the entry's instance ID within that level's normal instance list.
    /// </summary>
    public class SelectMaxPassedInstance : GuideInstance<SelectMaxPassedInstance>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UserInfoManager userInforManager = GameManager.UserInfoMgr;
            System.Collections.Generic.List<inch.dramevo.RoleInstanceInfo> userPassedInstanceList = GameManager.UserInfoMgr.RoleInstanceInfoList;

            if( userPassedInstanceList.Count < 1 )       // 如果没有找到通过的副本，那就是一个副本也没有
            {
                return;
            }

            int lastIndex = userPassedInstanceList.Count - 1;
            if (0u >= userPassedInstanceList[lastIndex].winTimes.GetValue())
            {
                // If the last entry has no wins, the step gives up when lastIndex is 0 or 1, that
                // is, when the list has one or two entries. From three entries on, it steps back
                // one. Example: Count 2 with an unwon last entry shows no tip, while Count 3
                // points at entry 1.
                if (lastIndex < 2) return;              //  如果没找到，则有可能当前只有第一层一个关卡可以打的情况
                --lastIndex; // 当前打到的没胜利
            }
            // The level ID is converted into an InstanceLevelInfoC record through the data reader.
            // That record's normalInstanceList supplies the ordering used for the card index
            // below.
            int levelID = userInforManager.GetLevelIDByInstanceID(userPassedInstanceList[lastIndex].instanceID.GetValue());
            inch.dramevo.InstanceLevelInfoC pInstanceInfo = DataReaderClassEx<inch.dramevo.InstanceLevelInfoC, InstanceLevelInfoC_Reader>.getInstance().getInfo(levelID);
            System.Collections.Generic.List<inch.dramevo.DWORD> vecInstanceID = pInstanceInfo.normalInstanceList;
            int arraryIndex = 0;

            // The index is the position of the chosen instance ID within vecInstanceID. If the ID
            // is absent, it stays 0.
            for (int i = 0; i < vecInstanceID.Count; ++i)
            {
                // Example: a normalInstanceList of [101, 102, 103] and instance ID 103 gives
                // arraryIndex 2. If an ID appears twice, the break keeps the first match.
                if (vecInstanceID[i] == userPassedInstanceList[lastIndex].instanceID.GetValue())
                {
                    arraryIndex = i;
                    break;
                }
            }
            // The card index found above is the only position passed to the tip, so it must match
            // the order of normalInstanceList.
            UITouchTipsManager.getInstance().ShowTouchTips_InstanceCard(arraryIndex, true);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }



    /// <summary>
    /// Shows a labelled tip on the hero enhance button. The label text comes from the
    /// String_OtherText_Reader entry with key 5603, so changing the key changes the wording, not
    /// the target.
    /// </summary>
    public class SelectEnhanceButtonLabel : GuideInstance<SelectEnhanceButtonLabel>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            string label = DataReaderClassEx<inch.dramevo.TextInfo, String_OtherText_Reader>.getInstance().getInfo(5603).content.GetValue();
            UITouchTipsManager.getInstance().ShowTouchTips_EnhanceHeroButtonLable(label);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_GOLD_TRENGTHEN_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// The target hero position comes from the hero UI, and the label comes from text key 5605.
    /// Both are handed to the gift-point tip together.
    /// </summary>
    public class SelectHeroGiftPoint : GuideInstance<SelectHeroGiftPoint>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            // HomelandUIMnger.GetUI is cast directly to UI_Hero_Data, so it must return the hero
            // UI data for ResObject_Hero when this step enters.
            UI_Hero_Data uiHero = (UI_Hero_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Hero);
            int heroPosition = uiHero.GetGiftChangeableChoose();
            string label = DataReaderClassEx<inch.dramevo.TextInfo, String_OtherText_Reader>.getInstance().getInfo(5605).content.GetValue();

            UITouchTipsManager.getInstance().ShowTouchTips_HeroGiftButtonLable(heroPosition, label);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                // This step matches the UST_GIFTPT value, which has a different prefix from the
                // SUT_ values used everywhere else in this file.
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.UST_GIFTPT
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;

        }
    }

    /// <summary>
    /// Shows the leader-skill reset tip with the label from text key 5607. The step completes on
    /// SUT_CHOOSE_GOLD_LEADER_BUTTON being shown.
    /// </summary>
    public class SelectHeroLeaderSkill : GuideInstance<SelectHeroLeaderSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            string label = DataReaderClassEx<inch.dramevo.TextInfo, String_OtherText_Reader>.getInstance().getInfo(5607).content.GetValue();
            UITouchTipsManager.getInstance().ShowTouchTips_HeroLeaderSkillResetLable(label);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_GOLD_LEADER_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;

        }
    }

    /// <summary>
    /// Targets the hero packet position returned by GetHeroPacketFirstEquip and labels the tip with
    /// text key 5608. The step completes when the equipment choice UI is shown.
    /// </summary>
    public class SelectHeroEquip : GuideInstance<SelectHeroEquip>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;

            UI_Hero_Data uiHero = (UI_Hero_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Hero);
            int heroPacketPosition = uiHero.GetHeroPacketFirstEquip();
            string label = DataReaderClassEx<inch.dramevo.TextInfo, String_OtherText_Reader>.getInstance().getInfo(5608).content.GetValue();
            UITouchTipsManager.getInstance().ShowTouchTips_HeroEquipLable(heroPacketPosition, label);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEQUIPMENT
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;

        }
    }

    /// <summary>
    /// Behaves the same as SelectUpgradeCastle: same tip method and same SUT_CHOOSEWHICHBUILDING
    /// completion check.
    /// </summary>
    public class SelectCastleUpgradeButton : GuideInstance<SelectCastleUpgradeButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_CastleUpgradeButton();
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Shows a labelled tip on evolution button index 0 with text key 2040. The step completes on
    /// SUT_CHOOSEWHICHBUILDING, the UI type the castle steps also wait for.
    /// </summary>
    public class SelectHeroEvolutionButton : GuideInstance<SelectHeroEvolutionButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;

            UserInfoManager userInforManager = GameManager.UserInfoMgr;
            HeroAllInfo heroInfo;
            // The cast to UI_Hero_Data requires the hero UI to be loaded before this step enters.
            UI_Hero_Data uiHero = (UI_Hero_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Hero);
            int pos = uiHero.GetChooseHeroIndex();
            userInforManager.getHeroAllInfoByPos(pos, out heroInfo);

            int labelTipID = -1;
            labelTipID = 2040;
            
            string label = DataReaderClassEx<inch.dramevo.TextInfo, String_OtherText_Reader>.getInstance().getInfo(labelTipID).content.GetValue();
            
            // 显示提示
            UITouchTipsManager.getInstance().ShowTouchTips_HeroEvolutionButton_Obj(0, label);
            
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHBUILDING
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// A waiting-only step. No tip is shown and nothing is stored, and the step completes when the
    /// equip info page reports enable false, that is, when it is hidden rather than shown.
    /// </summary>
    public class CloseGetEquipInfoPage : GuideInstance<CloseGetEquipInfoPage>, GuideAction
    {
        public void EnterAction(object param = null)
        {}

        /// <summary>
        /// EnterAction does not assign mParam here, so this returns whatever mParam already holds,
        /// and no tips are cleared.
        /// </summary>
        public object ExitAction()
        {
            return this.mParam;
        }
         
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_GETEQUIPINFOPAGE
                    && a.enable == false)
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Points at the hero UI's close button. Under forced guide it also shows a chasing camera
    /// mask, which ExitAction cancels under the same flag.
    /// </summary>
    public class TavernBuildingButtonClose : GuideInstance<TavernBuildingButtonClose>, GuideAction
    {
        /// <summary>
        /// param is not stored by this EnterAction, so ExitAction returns whatever mParam already
        /// holds.
        /// </summary>
        public void EnterAction(object param = null)
        {
            
            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);

            var backBtn = UI_Hero_Manager.GetButtonClose_Obj(ui_hero_obj);
            var cam = UI_Hero_Manager.GetMainCamera(ui_hero_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Hero,
                backBtn,
                cam);

            if (TutorialUtils.forceGuide)
            {
				// The mask follows backBtn through the hero UI camera. It is shown after the tip
				// and only under forced guide, and ExitAction checks the same flag before
				// cancelling it.
				TutorialUtils.ShowChasingCameraMask(cam, backBtn, 0.15f, Vector3.zero);
            }
            
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_TAVERNBUILDING_CLOSE
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Targets the stone-add button of the first hero that HeroControl reports can raise its star
    /// level. As with the exclusive-equip skill step, it falls back to position 0.
    /// </summary>
    public class HeroStarLvUpBtn : GuideInstance<HeroStarLvUpBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            // 获取位置
            int heroPacketPosition = HeroControl.GetInstance().GetFirstHeroCanStarLvUp();
            // Example: a result of 2 targets the button at packet position 2, while -1 becomes 0
            // so a tip is still shown.
            if (heroPacketPosition == -1)
            {
                heroPacketPosition = 0;
            }

            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            var button = UI_Hero_Manager.GetHeroStoneAddBtn_Obj(ui_hero_obj, heroPacketPosition);
            var cam = UI_Hero_Manager.GetMainCamera(ui_hero_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Hero,
                button,
                cam);
            
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HERO_LVUP_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }


    // 强化装备
    public class EnhanceEquipmentButton : GuideInstance<EnhanceEquipmentButton>, GuideAction
    {
        /// <summary>
        /// Points at the smithy strengthen button using the smithy UI's main camera. This
        /// EnterAction leaves mParam as it is, so ExitAction returns the existing value.
        /// </summary>
        public void EnterAction(object param = null)
        {
            GameObject ui_hero_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Smithy);

            var button = UI_Smithy_Manager.GetStrengthenBtn_Obj(ui_hero_obj);
            var cam = UI_Smithy_Manager.Get_MainCam(ui_hero_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Smithy,
                button,
                cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ENHANCE_EQUIP
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Targets combat hero slot 0 in the lineup UI and, under forced guide, adds a chasing mask.
    /// This ExitAction only clears tips and does not cancel a mask.
    /// </summary>
    public class CombatHero : GuideInstance<CombatHero>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            // The slot index is fixed at 0, so the tip always lands on the same slot regardless of
            // the lineup's contents.
            int pos = 0;

            GameObject ui_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);

            var combat = UI_ChooseLineup_Manager.GetCombatHero_Obj(ui_obj, pos);
            var cam = UI_ChooseLineup_Manager.GetMainCam(ui_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Choose_Lineup,
                combat,
                cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, combat, 0.13f, Vector3.zero);
            }
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_HERO
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Same lookup as CombatHero but for combat soldier slot 0. No camera mask is involved on
    /// either entry or exit.
    /// </summary>
    public class CombatSoldier : GuideInstance<CombatSoldier>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            int pos = 0;

            GameObject ui_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);

            var combat = UI_ChooseLineup_Manager.GetCombatSoldier_Obj(ui_obj, pos);
            var cam = UI_ChooseLineup_Manager.GetMainCam(ui_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Choose_Lineup,
                combat,
                cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_COMBAT_SOLDIER
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Targets home hero slot 0. Under forced guide, EnterAction shows a chasing mask and
    /// ExitAction cancels it, so the two calls form a matched pair.
    /// </summary>
    public class HomeHero : GuideInstance<HomeHero>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            int pos = 0;

            GameObject ui_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);

            var combat = UI_ChooseLineup_Manager.GetHomeHero_Obj(ui_obj, pos);
            var cam = UI_ChooseLineup_Manager.GetMainCam(ui_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Choose_Lineup,
                combat,
                cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, combat, 0.15f, Vector3.zero);
            }
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_HERO
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Reuses HomeSoldier's tip and mask behaviour by forwarding EnterAction and ExitAction to the
    /// object returned by GuideInstance&lt;HomeSoldier&gt;.getInstance(). Only its completion
    /// condition is its own.
    /// </summary>
    public class SentMaxCountSoldiers : GuideInstance<SentMaxCountSoldiers>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            // param is stored on that HomeSoldier object, not on this one. ExitAction therefore
            // returns it from there, and this class's own mParam is never set.
            GuideInstance<HomeSoldier>.getInstance().EnterAction(param);
        }

        public object ExitAction()
        {
            return GuideInstance<HomeSoldier>.getInstance().ExitAction();
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            // The step completes on HasReachedMaxSoldier alone. evt.arg is never read, so no
            // ShowUIArgs cast happens in this CheckEvent.
            if (JokerEvent.Joker_Event_Type.HasReachedMaxSoldier == evt.TYPE)
            {                
                return true;                
            }

            return false;
        }
    }


    /// <summary>
    /// Targets home soldier slot 0 with a tip and, under forced guide, a chasing mask that
    /// ExitAction cancels. SentMaxCountSoldiers drives this same pair of calls.
    /// </summary>
    public class HomeSoldier : GuideInstance<HomeSoldier>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            int pos = 0;

            GameObject ui_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);

            var combat = UI_ChooseLineup_Manager.GetHomeSoldier_Obj(ui_obj, pos);
            var cam = UI_ChooseLineup_Manager.GetMainCam(ui_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Choose_Lineup,
                combat,
                cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, combat, 0.15f, Vector3.zero);
            }
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HOME_SOLIDER
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// Points at the hero button with index 0 in the lineup UI, using the lineup UI's main camera.
    /// The step completes when SUT_LINEUP_HERO_BUTTON is shown with enable true.
    /// </summary>
    public class HeroListButton : GuideInstance<HeroListButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            this.mParam = param;
            int i = 0;

            GameObject ui_obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);

            var combat = UI_ChooseLineup_Manager.GetHeroSMBtn_Obj(ui_obj, i);
            var cam = UI_ChooseLineup_Manager.GetMainCam(ui_obj);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Choose_Lineup,
                combat,
                cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return this.mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (JokerEvent.Joker_Event_Type.ShowUI == evt.TYPE)
            {
                JokerEvent.ShowUIArgs a = evt.arg as JokerEvent.ShowUIArgs;
                if (a.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_HERO_BUTTON
                    && a.enable == true)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
