/*
 * Guide step for the matched-opponent attack button in arena match. Entry stores the parameter and
 * shows that button's tip, and exit clears tips and hands the parameter back. A ShowUI event
 * enabling that button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class ArenaMatchHeroCardAtkBtn : GuideInstance<ArenaMatchHeroCardAtkBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The index is fixed at 0, so the tip always goes to the button at that index.
            int index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_ArenaMatch_Btn_Atk(index);
        }

        public object ExitAction()
        {
            // EnterAction shows no mask here; under forceGuide, exit still cancels whatever camera
            // mask is current.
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_MATCHED_ATTACK_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
