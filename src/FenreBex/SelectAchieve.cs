/*
 * Tutorial step that points the homeland arrow at the achievement entry and completes once the
 * achievement UI is reported shown with enable set to true.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectAchieve : GuideInstance<SelectAchieve>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowAchieveArrowOn();
        }
        public object ExitAction()
        {
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Only an enable of true counts, so a ShowUI event for the same UI with enable
                // false leaves the step waiting.
                if (param.uiType == SHOW_UI_TYPE.SUT_ACHIEVE && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
