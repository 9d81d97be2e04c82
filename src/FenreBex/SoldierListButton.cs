/*
 * Guide step that highlights the soldier button at index 0 on the choose-lineup panel. EnterAction
 * resolves the panel, that button and the panel's main camera, then shows a touch tip and, under
 * forceGuide, a chasing camera mask on it. ExitAction cancels the mask under the same flag, clears
 * tips and returns the parameter saved on entry. A ShowUI event enabling the lineup soldier button
 * completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class SoldierListButton : GuideInstance<SoldierListButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The index is fixed at 0, so the step always targets the button at that index.
            int index = 0;
            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
            GameObject go = UI_ChooseLineup_Manager.GetSoldierSMBtn_Obj(go_Panel, index);
            Camera cam = UI_ChooseLineup_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.1f);
            }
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

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_SOLDIER_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
