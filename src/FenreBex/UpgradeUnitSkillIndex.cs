/*
 * Tutorial step that looks up the unit named by the quest's unitSkill.unitType in the training UI
 * and anchors a touch tip on that unit's entry in the unit list. If the lookup returns 0, the step
 * raises its own completion event instead of showing a tip.
 */
using UnityEngine;
using JokerEvent;
using inch.dramevo;

namespace FenreBex
{
    public class UpgradeUnitSkillIndex : GuideInstance<UpgradeUnitSkillIndex>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            QuestObjectParam questParam = (QuestObjectParam)param;

            UI_Build_Train_Data trainData = (UI_Build_Train_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Train);
            int unitIndex = trainData.GetUnitIndexById((int)questParam.body.unitSkill.unitType.GetValue());
            // Index 0 short-circuits: SendShowUI fires SUT_UPGRADE_TRAIN_UNIT_INDEX with true,
            // exactly what CheckEvent accepts, so the step's own check is satisfied without any
            // tip.
            if (unitIndex == 0)
            {
                JokerEventSender.SendShowUI(SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX, true);
                return;
            }

            // The list camera is moved to the unit first, before the button and camera are read
            // and handed to the tip.
            trainData.SetUnitListCamPosByUnitIndex(unitIndex);
            GameObject obj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Build_Train);
            GameObject btn = UI_Build_Train_Manager.GetUnitObjByIndex(obj, unitIndex);
            Camera cam = UI_Build_Train_Manager.GetUnitListCam(obj);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Build_Train, btn, cam);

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
                if (param.uiType == SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT_INDEX && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
