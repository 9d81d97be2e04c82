/*
 * Tutorial step that shows the homeland arrow on the alliance building, hides the arrow when the
 * step exits, and finishes on the ShowUI event for choosing that building.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectAllianceBuilding : GuideInstance<SelectAllianceBuilding>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_Alliance);
        }
        public object ExitAction()
        {
            GameHomeland.gCtl.HideArrow();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Unlike most of these steps, enable is not checked here, so a ShowUI event of
                // this type matches whether enable is true or false.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING)
                    return true;
            }
            return false;

        }
    }

}
