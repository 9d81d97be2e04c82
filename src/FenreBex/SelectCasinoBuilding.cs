/*
 * Tutorial step that puts the homeland arrow on the gambling-house building and is satisfied once
 * the casino UI is reported shown with enable set to true.
 */
using UnityEngine;
using JokerEvent;


namespace FenreBex
{
    public class SelectCasinoBuilding : GuideInstance<SelectCasinoBuilding>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // mParam is stored first so that ExitAction can hand the same object back to the code
            // running the step.
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_GamblingHouse);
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
                if (param.uiType == SHOW_UI_TYPE.SUT_CASINO && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
