/*
 * Tutorial step that, inside the open barracks UI, shows a touch tip on the soldier-list cell
 * given by the barracks data's last-soldier index, and completes on the enabled
 * SUT_CHOOSEMAXBARRACK event.
 */
using UnityEngine;
using JokerEvent;
using inch.dramevo;

namespace FenreBex
{
    public class SelectProduceCurUnit2 : GuideInstance<SelectProduceCurUnit2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // The cast throws InvalidCastException if param is any non-null type other than
            // QuestObjectParam; null passes through.
            QuestObjectParam questParam = (QuestObjectParam)param;


            UI_Build_Barracks_Data barrackData = (UI_Build_Barracks_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Barracks);
            int cellIndex = barrackData.GetLastSoldoerIndex();
            // -1 means no cell index was found; the step then shows no tip and still waits for its
            // event.
            if (cellIndex == -1)
                return;
            UITouchTipsManager.getInstance().ShowTouchTips_BarrackUI_SoilderList(cellIndex);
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
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEMAXBARRACK && param.enable == true)
                    return true;
            }
            return false;

        }

    }
}
