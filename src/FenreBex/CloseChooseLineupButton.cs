/*
 * Guide step that points at the close button on the choose-lineup panel. EnterAction resolves the
 * panel, button and camera and shows a touch tip there, with no camera mask even under forceGuide.
 * ExitAction clears tips and returns the stored parameter. A ShowUI event enabling the lineup
 * close button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class CloseChooseLineupButton : GuideInstance<CloseChooseLineupButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
            GameObject go = UI_ChooseLineup_Manager.GetButtonClose_Obj(go_Panel);
            Camera cam = UI_ChooseLineup_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup, go, cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();

            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                // A close-button event with enable false is ignored and leaves the step running.
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_CLOSE_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
