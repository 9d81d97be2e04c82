/*
 * Tutorial step that reads the wanted unit from the quest parameter, maps it to a cell in the
 * barracks soldier list and shows a touch tip on that cell, completing on the enabled
 * SUT_CHOOSEUNIT event.
 */
using UnityEngine;
using JokerEvent;
using inch.dramevo;

namespace FenreBex
{
    public class SelectProduceUnit2 : GuideInstance<SelectProduceUnit2>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            QuestObjectParam questParam = (QuestObjectParam)param;
            // param must be a QuestObjectParam whose body and unitNum are set; a null param makes
            // this line throw before any tip is shown.
            int unitIndex = (int)questParam.body.unitNum.unitIndex.GetValue();
            UI_Build_Barracks_Data barrackData = (UI_Build_Barracks_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Barracks);
            int soilderIndex = barrackData.GetSoldierIndex(unitIndex);


            // A soldier index of -1 means the unit has no cell in the list; the step then shows
            // nothing but stays active until its event arrives.
            if (soilderIndex == -1)
                return;
            UITouchTipsManager.getInstance().ShowTouchTips_BarrackUI_SoilderList(soilderIndex);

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
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSEUNIT && param.enable == true)
                    return true;
            }
            return false;

        }

    }
}
