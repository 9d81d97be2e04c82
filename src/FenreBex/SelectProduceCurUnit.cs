/*
 * Tutorial step that puts the homeland arrow on the infantry barracks and completes when the
 * barracks UI (SUI_BARRACK) is reported shown with enable true.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectProduceCurUnit : GuideInstance<SelectProduceCurUnit>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_InfantryBar);
        }
        public object ExitAction()
        {
            // Exit only returns the param stored at entry.
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUI_BARRACK && param.enable == true)
                    return true;
            }

            return false;
        }


    }
}
