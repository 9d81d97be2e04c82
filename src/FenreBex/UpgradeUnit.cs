/*
 * Tutorial step that shows the upgrade-unit touch tip, clears all tips on exit and completes when
 * the upgrade-unit UI is reported shown with enable true.
 */
using UnityEngine;
using JokerEvent;
using inch.dramevo;

namespace FenreBex
{
    public class UpgradeUnit : GuideInstance<UpgradeUnit>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // param is cast to QuestObjectParam, so any other non-null type throws here before the
            // tip appears.
            QuestObjectParam questParam = (QuestObjectParam)param;
            UITouchTipsManager.getInstance().ShowTouchTips_UpgradeUnit();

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
                if (param.uiType == SHOW_UI_TYPE.SUT_UPGRADE_TRAIN_UNIT && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
