/*
 * Tutorial steps for hero skills and talents, workers and passive-skill reset. Each is a
 * GuideInstance that shows one touch tip on entry, clears all tips on exit and completes on one
 * ShowUI type with enable true. The talent steps tip the hero list, the skill page button, then
 * the gift-upgrade button of the first hero that can upgrade. The reset steps tip the hero list,
 * the leader button and the leader-page reset button, then the normal-reset and save buttons found
 * on the hero UI object. UpgradeHeroSkill and SelectHeroTalentPoints2 also cancel the camera mask
 * on exit when the guide is forced.
 */
using UnityEngine;
using JokerEvent;
using inch.dramevo;

namespace FenreBex
{
    public class UpgradeHeroSkill : GuideInstance<UpgradeHeroSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // The cast throws for a non-null param of any other type; the tip call below takes no
            // data from the quest.
            QuestObjectParam questParam = (QuestObjectParam)param;
            UITouchTipsManager.getInstance().ShowTouchTips_HeroSkillLvUpButton();
        }
        public object ExitAction()
        {
            // Here the mask is cancelled before the tips are cleared, the reverse of the order in
            // the nickname steps.
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes only when the hero-skill upgrade UI is reported with enable true.
                if (param.uiType == SHOW_UI_TYPE.SUT_UPGRADE_HERO_SKILL && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectHeroTalentPoints : GuideInstance<SelectHeroTalentPoints>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Index 0 selects the first entry of the hero list; SelectResetPassiveSkill makes the
            // same call.
            UITouchTipsManager.getInstance().ShowTouchTips_HeroList(0);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // SUT_CHOOSEHERO also completes SelectResetPassiveSkill, so the two steps share
                // both their tip and their trigger.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEHERO && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectHeroTalentPoints2 : GuideInstance<SelectHeroTalentPoints2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Shows the tip on the skill button of the hero UI; this step and UpgradeHeroSkill are
            // the only ones here that cancel the camera mask on exit.
            UITouchTipsManager.getInstance().ShowTouchTips_HeroUI_SkillButton();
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
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes once the skill page is reported shown with enable true.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSESKILLPAGE && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectHeroTalentPoints3 : GuideInstance<SelectHeroTalentPoints3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // The index comes from HeroControl as the first hero able to upgrade its talent gift
            // and is passed straight to the tip.
            int index = HeroControl.GetInstance().GetFirstHeroCanUpdateTalentGift();
            UITouchTipsManager.getInstance().ShowTouchTips_UpgradeHeroGiftBtn(index);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes only on an enabled UST_GIFTPT event.
                if (param.uiType == SHOW_UI_TYPE.UST_GIFTPT && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectBuyWorkers : GuideInstance<SelectBuyWorkers>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Tips the homeland worker button, leading to the worker UI used by SelectBuyWorkers2.
            UITouchTipsManager.getInstance().ShowTouchTips_HomeLandWorkerButton();
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Matches SUT_WORKER, which is separate from SUT_CHOOSE_WORKER used by
                // SelectBuyWorkers2.
                if (param.uiType == SHOW_UI_TYPE.SUT_WORKER && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectBuyWorkers2 : GuideInstance<SelectBuyWorkers2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            UserInfoManager userMng = GameManager.UserInfoMgr;
            int count = userMng.GetCastleData(CastleData.PeonTotalCount);
            // The worker-button index is fixed at 0.
            UITouchTipsManager.getInstance().ShowTouchTips_WorkerUI_WorkerButton(0);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_WORKER && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectResetPassiveSkill : GuideInstance<SelectResetPassiveSkill>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Same hero-list tip at index 0 as SelectHeroTalentPoints.
            UITouchTipsManager.getInstance().ShowTouchTips_HeroList(0);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEHERO && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectResetPassiveSkill2 : GuideInstance<SelectResetPassiveSkill2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Tips the leader button; the step completes when the leader page is reported shown.
            UITouchTipsManager.getInstance().ShowTouchTips_LeaderButton();
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSELEADERPAGE && param.enable == true)
                    return true;
            }
            return false;

        }
    }

    public class SelectResetPassiveSkill3 : GuideInstance<SelectResetPassiveSkill3>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Tips the reset button on the leader page and waits for the enabled
            // SUT_CHOOSEPASSIVESKILL event.
            UITouchTipsManager.getInstance().ShowTouchTips_LeaderPage_ResetButton();
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEPASSIVESKILL && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectResetPassiveSkill4 : GuideInstance<SelectResetPassiveSkill4>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Both reset-button steps anchor a Common tip on a button read from the live hero UI
            // object, rendered by that object's leader camera, so the hero UI must be open when
            // EnterAction runs.
            GameObject selectpageObj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);

            GameObject btn = UI_Hero_Manager.GetNormalResetButton_Obj(selectpageObj);
            Camera cam = UI_Hero_Manager.GetLeaderCam(selectpageObj);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, btn, cam);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes on SUT_CHOOSEGOLDRESET, while SelectResetPassiveSkill5 completes on
                // SUT_CHOOSE_GOLD_LEADER_BUTTON.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEGOLDRESET && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectResetPassiveSkill5 : GuideInstance<SelectResetPassiveSkill5>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameObject selectpageObj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);

            // Same anchoring as SelectResetPassiveSkill4, but on the save button of the same hero
            // UI object.
            GameObject btn = UI_Hero_Manager.GetSaveButton_Obj(selectpageObj);
            Camera cam = UI_Hero_Manager.GetLeaderCam(selectpageObj);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, btn, cam);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_GOLD_LEADER_BUTTON && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
