/*
 * Defines one tutorial guide step per class, and each class fills the same three-method
 * GuideAction contract. EnterAction stores the incoming param in mParam and then points the player
 * at one target: a touch tip on a button, card or list entry, an arrow on the world map or
 * homeland, or in forced guidance a camera mask. CheckEvent returns true only for a ShowUI event
 * whose uiType matches the step's own type and whose enable flag is true, which is how a step is
 * detected as done. ExitAction hands back the param that EnterAction stored, so it relies on
 * EnterAction having run first; most steps also clear all touch tips on exit. When there is
 * nothing to point at, a few steps (InstancePage, SelectDefendArmy3, UpgradeUnitIndex) send their
 * own completion event from EnterAction.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

namespace FenreBex
{
    /// <summary>
    /// 指引副本的任务步骤
    /// </summary>
    public class InstancePage : GuideInstance<InstancePage>, GuideAction
    {

        /// <summary>
        /// Reads the instance ID from the quest param and looks up its base info to pick a branch:
        /// type 1 finishes the step at once, and any other type shows a touch tip on the hard
        /// button of the instance entry UI.
        /// </summary>
        public void EnterAction(object param = null)
        {
            // Stored before either branch can return, so ExitAction gives back the same object
            // whichever path EnterAction took.
            mParam = param;

            // 获取副本ID
            QuestObjectParam qp = param as QuestObjectParam;
            // Precondition: param must be a QuestObjectParam whose body carries instancePass; the
            // uint ID is cast to int for the table lookup below.
            uint instanceID = qp.body.instancePass.instanceID.GetValue();

            InstanceBaseInfoC info = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)instanceID);

            // For type 1 the step sends the exact event its own CheckEvent waits for
            // (SUT_CHOOSEHARDBUTTON, enable true), so it completes without showing any tip.
            if (info.InstanceType.GetValue() == 1)
            {
                // 普通副本
                JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON, true);
                return;
            }

            // 困难副本
            GameObject goInstanceEntry = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_InstanceEntry);
            // The hard button and the camera both come from the same instance entry root object,
            // so the tip is placed through that UI's own camera.
            GameObject goHardButton_Obj = UI_InstanceEntry_Manager.GetInstanceHardButton_Obj(goInstanceEntry);

            // 获取相机
            Camera camera = UI_InstanceEntry_Manager.GetMainCam(goInstanceEntry);

            // The tip stays up until ExitAction calls Clear_All_Tips.
            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_InstanceEntry,
                goHardButton_Obj,
                camera);
        }

        /// <summary>
        /// Returns the param stored by EnterAction after clearing every touch tip.
        /// </summary>
        public object ExitAction()
        {

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done only on a ShowUI event for SUT_CHOOSEHARDBUTTON with enable true; any other event
        /// type, other uiType or enable false returns false. ShowUI events are expected to carry
        /// ShowUIArgs in evt.arg.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHARDBUTTON && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    // 任务指引进入副本
    public class EnterInstance : GuideInstance<EnterInstance>, GuideAction
    {

        /// <summary>
        /// Shows a tip on the card of the quest's instance, but only while the world map has that
        /// instance's level selected. Normal instances are found by position in the level's normal
        /// list, and hard instances use the single hard card.
        /// </summary>
        public void EnterAction(object param = null)
        {
            mParam = param;

            // 获取副本ID
            QuestObjectParam qp = param as QuestObjectParam;
            // Same precondition as InstancePage: param must be a QuestObjectParam with
            // instancePass.
            uint instanceID = qp.body.instancePass.instanceID.GetValue();

            InstanceBaseInfoC info = DataReaderClassEx<InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int)instanceID);
            
            UserInfoManager userInfo = GameManager.UserInfoMgr;

            // Converts the instance ID to the ID of the level it belongs to, which is compared
            // with the map's chosen level below.
            int instanceLevelID = userInfo.GetLevelIDByInstanceID(instanceID);

            GameWorldmap worldMap = GameWorldmap.gCtl;

            // Example: the instance belongs to level 3 but the map has level 5 chosen, so nothing
            // is shown. The -1 test also covers the case where nothing is chosen and both sides
            // are -1, which would pass the first test. After this return the step still waits for
            // its event.
            if (instanceLevelID != worldMap.GetChooseInstanceLv()
                || -1 == worldMap.GetChooseInstanceLv())
            {
                return;
            }

            // The level record supplies normalInstanceList, whose order must match the order of
            // the cards in the instance entry UI.
            InstanceLevelInfoC instanceLevelInfo = DataReaderClassEx<InstanceLevelInfoC, InstanceLevelInfoC_Reader>.getInstance().getInfo(instanceLevelID);

            // 是否为普通副本
            bool bNormal = info.InstanceType.GetValue() == 1;

            List<DWORD> instanceList = new List<DWORD>();

            if (bNormal)
            {
                instanceList = instanceLevelInfo.normalInstanceList;

                // The loop index doubles as the card position. Example: list [101, 102, 103] with
                // instanceID 102 targets card 1. The loop does not break, so a duplicate ID would
                // show a tip on every matching card, and no match shows nothing.
                for (int i = 0; i < instanceList.Count; i++)
                {
                    if ((ProtoUInt)instanceList[i] == instanceID)
                    {
                        // 获取副本ID对应的GameObject
                        GameObject goInstanceEntry = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_InstanceEntry);
                        // The index i passed here is the position in normalInstanceList, not the
                        // instance ID.
                        GameObject normalCard_Obj = UI_InstanceEntry_Manager.GetInstanceNormalCard_Obj(goInstanceEntry, i);

                        // 获取相机
                        Camera camera = UI_InstanceEntry_Manager.GetMainCam(goInstanceEntry);

                        UITouchTipsManager.getInstance().ShowTouchTips_Common(
                            UI_Manager.UI_ObjectType.ResObject_InstanceEntry,
                            normalCard_Obj,
                            camera
                            );
                       
                        // 记录当前指引蒙版
						TutorialUtils.CurrentCameraMask = GameWorldmap.gCtl.CameraMaskInstance;
                       
                        // The mask is shown only in forced guidance, although CurrentCameraMask is
                        // recorded in both modes. ExitAction cancels it under the same flag plus a
                        // null check.
                        if (TutorialUtils.forceGuide)
                        {
                           
                            // 显示指引用的蒙版
                            TutorialUtils.ShowChasingCameraMask(camera, normalCard_Obj, 0.25f, Vector3.zero);
                        }

                    }
                }
            }
            else
            {
                // 困难副本
                // 获取副本ID对应的GameObject
                GameObject goInstanceEntry = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_InstanceEntry);
                // The hard branch targets the hard card, not the hard button used by InstancePage,
                // and shows no camera mask.
                GameObject hardButton_Obj = UI_InstanceEntry_Manager.GetInstanceHardCard_Obj(goInstanceEntry);

                // 获取相机
                Camera camera = UI_InstanceEntry_Manager.GetMainCam(goInstanceEntry);

                UITouchTipsManager.getInstance().ShowTouchTips_Common(
                    UI_Manager.UI_ObjectType.ResObject_InstanceEntry,
                    hardButton_Obj,
                    camera);
                
            }
            
        }

        /// <summary>
        /// Cancels the recorded mask first, and only when forced guidance is on and a mask was
        /// recorded, then clears all tips.
        /// </summary>
        public object ExitAction()
        {
			if (TutorialUtils.forceGuide && TutorialUtils.CurrentCameraMask != null)
			{
				TutorialUtils.CancelCurrentCameraMask();
			}

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done on SUT_CHOOSE_INSTANCE_CARD with enable true, the same event SelectMaxInstance4
        /// waits for.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the attack button and completes on SUT_ATTACK; SelectPVPFighting and
    /// SelectKillUnit do exactly the same.
    /// </summary>
    public class SelectMaxInstance : GuideInstance<SelectMaxInstance>, GuideAction
    {

        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_AttackButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ATTACK && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the story button and completes on SUT_CHOOSEINSTANCE, the same tip and event as
    /// SelectKillUnit2.
    /// </summary>
    public class SelectMaxInstance2 : GuideInstance<SelectMaxInstance2>, GuideAction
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEINSTANCE && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Puts an arrow on the world map instance for the player's furthest level so far; no touch tip
    /// is used.
    /// </summary>
    public class InstanceMaxLevel : GuideInstance<InstanceMaxLevel>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // 进行箭头指引
            int lv = GameManager.UserInfoMgr.GetInstanceLevelSoFar();
            // The int level from GetInstanceLevelSoFar is passed on as uint.
            GameWorldmap.gCtl.ShowArrowOnInstance((uint)lv);
        }

        /// <summary>
        /// Only returns the param and calls no tip or arrow clearing method, unlike most steps
        /// here.
        /// </summary>
        public object ExitAction()
        {
            return mParam;
        }

        /// <summary>
        /// Done on SUT_CHOOSEWHICHINSTANCE, the same event SelectKillUnit3 waits for.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Like EnterInstance, this acts only when the map's chosen level is the player's furthest
    /// level. It picks the card from the player's most recent instance record instead of from the
    /// quest param.
    /// </summary>
    public class SelectMaxInstance4 : GuideInstance<SelectMaxInstance4>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameWorldmap worldMap = GameWorldmap.gCtl;

            int lv = GameManager.UserInfoMgr.GetInstanceLevelSoFar();
         
            // Same guard as EnterInstance: a different chosen level, or -1 for nothing chosen,
            // returns with no tip shown.
            if (lv != worldMap.GetChooseInstanceLv()
                || -1 == worldMap.GetChooseInstanceLv())
            {
                return;
            }

            InstanceLevelInfoC instanceLevelInfo = DataReaderClassEx<InstanceLevelInfoC, InstanceLevelInfoC_Reader>.getInstance().getInfo(lv);

            List<DWORD> instanceList = instanceLevelInfo.normalInstanceList;
            List<RoleInstanceInfo> roleInstanceInfo = GameManager.UserInfoMgr.RoleInstanceInfoList;

            // The default 0 targets the first card when the player has no instance records, or
            // when the latest record's instance is not in this level's list.
            int index = 0;

            // Only the last element of RoleInstanceInfoList is looked at, so that list's order
            // decides which instance counts as current.
            if (roleInstanceInfo.Count != 0)
            {
                for (int i = 0; i < instanceList.Count; i++)
                {
                    // Example: list [101, 102, 103] with a last record of 102. winTimes 0 gives
                    // index 1, the same card again, and any wins give index 2, the next card. A
                    // won 103 gives index 3, which equals the list's count.
                    if ((ProtoUInt)instanceList[i] == roleInstanceInfo[roleInstanceInfo.Count - 1].instanceID.GetValue())
                    {
                        if ((ProtoUInt)roleInstanceInfo[roleInstanceInfo.Count - 1].winTimes == 0)
                        {

                            index = i;
                        }
                        else
                        {
                            index = i + 1;
                        }
                    }

                }
            }

            // 获取副本ID对应的GameObject
            GameObject goInstanceEntry = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_InstanceEntry);
            // The chosen index goes straight to the card lookup, together with the instance entry
            // UI's camera.
            GameObject normalCard_Obj = UI_InstanceEntry_Manager.GetInstanceNormalCard_Obj(goInstanceEntry, index);

            // 获取相机
            Camera camera = UI_InstanceEntry_Manager.GetMainCam(goInstanceEntry);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_InstanceEntry,
                normalCard_Obj,
                camera
                );
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done on SUT_CHOOSE_INSTANCE_CARD with enable true.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INSTANCE_CARD && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at hero card 0. Under forced guidance, ExitAction cancels the current camera mask
    /// before clearing tips, the same exit order as SelectHerowearEquipment2 and 3.
    /// </summary>
    public class SelectHerowearEquipment : GuideInstance<SelectHerowearEquipment>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroCard(0);
            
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

        /// <summary>
        /// Done on SUT_HOMELAND_WHICH_HERO with enable true.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the equip button in the hero UI and completes on SUT_CHOOSEEQUIPMENTPAGE.
    /// </summary>
    public class SelectHerowearEquipment2 : GuideInstance<SelectHerowearEquipment2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroUI_EquipButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEQUIPMENTPAGE  && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the first equipment found in the hero's packet. In forced guidance it also freezes
    /// dragging of the equipment list, so the highlighted entry stays where the tip shows it.
    /// </summary>
    public class SelectHerowearEquipment3 : GuideInstance<SelectHerowearEquipment3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
           
            // The explicit cast throws if GetUI does not return a UI_Hero_Data for ResObject_Hero.
            UI_Hero_Data allData = (UI_Hero_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Hero);

            int index = allData.GetHeroPacketFirstEquip();
            // The index from GetHeroPacketFirstEquip goes straight to the list tip, with no range
            // check here.
            UITouchTipsManager.getInstance().ShowTouchTips_HeroUI_EquipList(index);

			// forceGuide is read again in ExitAction, so it must hold the same value on entry and
			// exit for the drag lock to be undone.
			if (TutorialUtils.forceGuide)
			{
				// 指引模式下，英雄界面的装备列表不能拖动
				GameObject goHero = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
				// If the hero UI object is not present, the drag setting is simply skipped.
				if (goHero != null)
					UI_Hero_Manager.SetEquipListCameraDragable(goHero, false);
			}
            
        }

        /// <summary>
        /// Restores list dragging and cancels the camera mask under the same flag used on entry,
        /// then clears tips.
        /// </summary>
        public object ExitAction()
        {
			if (TutorialUtils.forceGuide)
			{
				GameObject goHero = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
				if (goHero != null)
					UI_Hero_Manager.SetEquipListCameraDragable(goHero, true);

				TutorialUtils.CancelCurrentCameraMask();
			}

            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done on SUT_CHOOSEEQUIPMENT with enable true.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEQUIPMENT && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at entry 0 of the hero UI's equipment list, using that UI's main camera, and
    /// completes on SUT_CHOOSE_FIRST_EQUIPMENT.
    /// </summary>
    public class SelectFirstEquipment : GuideInstance<SelectFirstEquipment>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            
            // Unlike SelectHerowearEquipment3, the hero object is used here without a null check.
            GameObject goHero = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            GameObject goEquip_Obj = UI_Hero_Manager.GetEquipList_Obj(goHero, 0);

            // 获取相机
            Camera camera = UI_Hero_Manager.GetMainCamera(goHero);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Hero,
                goEquip_Obj,
                camera);
            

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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_FIRST_EQUIPMENT && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same behaviour as SelectMaxInstance: an attack button tip, finished by SUT_ATTACK.
    /// </summary>
    public class SelectPVPFighting : GuideInstance<SelectPVPFighting>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            UITouchTipsManager.getInstance().ShowTouchTips_AttackButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ATTACK && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the challenge button and completes on SUT_PVP.
    /// </summary>
    public class SelectPVPFighting2 : GuideInstance<SelectPVPFighting2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChallengeButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_PVP && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Shows no tip on entry. It completes on SUT_CHOOSEPVP, the same event as SelectKillUnit4, and
    /// clears tips on exit.
    /// </summary>
    public class SelectPVPFighting3 : GuideInstance<SelectPVPFighting3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameObject goPvp = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_PlayerMatch);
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEPVP && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same behaviour as SelectMaxInstance: an attack button tip, finished by SUT_ATTACK.
    /// </summary>
    public class SelectKillUnit : GuideInstance<SelectKillUnit>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_AttackButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ATTACK && args.enable == true)
                    return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Points at the story button and completes on SUT_CHOOSEINSTANCE. Here mParam is set after the
    /// tip call instead of before it.
    /// </summary>
    public class SelectKillUnit2 : GuideInstance<SelectKillUnit2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            UITouchTipsManager.getInstance().ShowTouchTips_StoryButton();
            mParam = param;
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEINSTANCE && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// EnterAction only stores the param, so the step simply waits for SUT_CHOOSEWHICHINSTANCE and
    /// then clears tips.
    /// </summary>
    public class SelectKillUnit3 : GuideInstance<SelectKillUnit3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEWHICHINSTANCE && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Shows the world map battle tip and completes on SUT_CHOOSEPVP.
    /// </summary>
    public class SelectKillUnit4 : GuideInstance<SelectKillUnit4>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            UITouchTipsManager.getInstance().ShowTouchTips_WorldMap_Battle();
            mParam = param;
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEPVP && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Scans the heroes by list position and puts a tip on the first one with a nonzero enhancePt;
    /// if none has points, no tip is shown but the step still waits for SUT_CHOOSEHERO.
    /// </summary>
    public class SelectHeroStrengthen : GuideInstance<SelectHeroStrengthen>, GuideAction
    {

        public void EnterAction(object param = null)
        {
            mParam = param;
            
            // 遍历英雄，选择有强化点数的英雄
            HeroAllInfo roleInfo;
            
            UserInfoManager userInfo = GameManager.UserInfoMgr;

            // The hero count is read again on each pass, and a count of 0 runs no passes. Example:
            // enhancePt values [0, 0, 3, 5] show the tip at position 2, and the break stops the
            // scan there.
            for (int i = 0; i != GameManager.UserInfoMgr.getHeroCount(); ++i)
            {
                // roleInfo is filled through the out parameter for position i before its server
                // info is read.
                userInfo.getHeroAllInfoByPos(i, out roleInfo);

                int nEnhancePt = roleInfo.serverHeroInfo.enhancePt.GetValue();

                if (nEnhancePt != 0)
                {
                    UITouchTipsManager.getInstance().ShowTouchTips_HeroList(i);
                    break;
                }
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

                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEHERO && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the hero UI enhance button and completes on SUT_CHOOSE_GOLD_TRENGTHEN_BUTTON.
    /// </summary>
    public class SelectHeroStrengthen2 : GuideInstance<SelectHeroStrengthen2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroUI_Enhance_button();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_GOLD_TRENGTHEN_BUTTON && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Puts an arrow on the fort building in the homeland. ExitAction only returns the param and
    /// clears no tips.
    /// </summary>
    public class SelectDefendArmy : GuideInstance<SelectDefendArmy>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_Fort);
        }

        public object ExitAction()
        {
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_DEFENDARMY && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Stores the param and shows nothing; it completes on SUT_CHOOSEDEFENDARMY, and ExitAction
    /// clears no tips.
    /// </summary>
    public class SelectDefendArmy2 : GuideInstance<SelectDefendArmy2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
        }

        public object ExitAction()
        {
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEDEFENDARMY && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Decides whether the outside defence step applies by comparing the player's defence level
    /// with the level at which outside defence unlocks.
    /// </summary>
    public class SelectDefendArmy3 : GuideInstance<SelectDefendArmy3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // 防御等级未达到城外防守开启等级时，不进行切换操作
            int cursomerLv = GameManager.UserInfoMgr.DefenceLevel;

            // 获取城外防守开启的等级
            byte defenceLv = BuildingInfoSpot.GetOutterDefenceUnlockLevel();

            // The byte unlock level is widened to int for the comparison. Example: with unlock
            // level 5, a player at 5 or above gets the tip on the outside button. A player at 4
            // instead gets the step's own completion event, SUT_CHOOSE_OUTSIDE, so the step is
            // skipped.
            if (cursomerLv >= defenceLv)
            {
                UITouchTipsManager.getInstance().ShowTouchTips_Defence_OutsideButton();
            }
            else
            {
                JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_OUTSIDE, true);
            }
           
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done on SUT_CHOOSE_OUTSIDE with enable true, which may come from EnterAction itself.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_OUTSIDE && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the random defence button and completes on SUT_CHOOSERADOMDEFEND.
    /// </summary>
    public class SelectDefendArmy4 : GuideInstance<SelectDefendArmy4>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_Defence_RandomButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSERADOMDEFEND && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Points at the defence save button and completes on SUT_CHOOSE_DEFENCE_SAVE_BUTTON.
    /// </summary>
    public class SelectDefendArmy5 : GuideInstance<SelectDefendArmy5>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_Defence_SaveButton();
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
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_DEFENCE_SAVE_BUTTON && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Puts an arrow on the attack technology building, completes on SUT_TRAIN, and clears no tips
    /// on exit.
    /// </summary>
    public class SelectUnitUpgrade : GuideInstance<SelectUnitUpgrade>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_AttackTechnology);
        }

        public object ExitAction()
        {
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_TRAIN && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Maps the quest's unit index to a position in the training UI's unit list and points a tip at
    /// that entry.
    /// </summary>
    public class UpgradeUnitIndex : GuideInstance<UpgradeUnitIndex>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Precondition: param must be a QuestObjectParam whose body carries unitLvUp; the uint
            // unit index is cast to int for GetUnitIndexById.
            QuestObjectParam qp = param as QuestObjectParam;

            // The cast throws if GetUI does not return a UI_Build_Train_Data for
            // ResObject_Build_Train.
            UI_Build_Train_Data allData = (UI_Build_Train_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Train);

            int index = allData.GetUnitIndexById((int)qp.body.unitLvUp.unitIndex.GetValue());

            // Position 0 gets no tip or scrolling: the step sends its own completion event,
            // SUT_UPGRADE_TRAIN_UNIT_INDEX, and returns.
            if (index == 0)
            {
                JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX, true);
                return;
            }
            else
            { 
                // The list camera is moved to the unit first, and only then are the unit object
                // and the list camera fetched for the tip.
                allData.SetUnitListCamPosByUnitIndex(index);
            }

            GameObject goUnitList = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Build_Train);
            GameObject goUnit_Obj = UI_Build_Train_Manager.GetUnitObjByIndex(goUnitList, index);
            
            Camera camera = UI_Build_Train_Manager.GetUnitListCam(goUnitList);

            UITouchTipsManager.getInstance().ShowTouchTips_Common(
                UI_Manager.UI_ObjectType.ResObject_Build_Train,
                goUnit_Obj,
                camera);

        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }

        /// <summary>
        /// Done on SUT_UPGRADE_TRAIN_UNIT_INDEX with enable true, the event that EnterAction sends
        /// itself for position 0.
        /// </summary>
        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX && args.enable == true)
                    return true;
            }
            return false;
        }
    }

    
}
