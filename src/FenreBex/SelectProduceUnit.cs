/*
 * Tutorial step that shows the homeland arrow on the infantry barracks and finishes when the
 * barracks UI is shown enabled; its entry, trigger and exit match SelectProduceCurUnit.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectProduceUnit : GuideInstance<SelectProduceUnit>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_InfantryBar);
        }
        public object ExitAction()
        {
            // Only returns the param stored at entry.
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
