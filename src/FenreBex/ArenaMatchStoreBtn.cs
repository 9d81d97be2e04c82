/*
 * Guide step for the arena-match store button. Entry stores the parameter and shows the store
 * button tip. Exit cancels any camera mask under forceGuide, clears tips and returns the
 * parameter. A ShowUI event enabling the store button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class ArenaMatchStoreBtn : GuideInstance<ArenaMatchStoreBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The tip points at the store button, whose event completes the step.
            UITouchTipsManager.getInstance().ShowTouchTips_ArenaMatch_Btn_Store();
        }

        public object ExitAction()
        {
            // EnterAction sets no mask here, so this cancels whatever mask is current.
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_STORE_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
