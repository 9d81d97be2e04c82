/*
 * Two tutorial steps for check-in: one tips the check-in button and the other tips the reward to
 * take, and each clears all tips on exit. Both follow the same shape: store the param, show a tip,
 * wait for an enabled ShowUI event of their own type, then return the param.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectCheckInButton : GuideInstance<SelectCheckInButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseCheckInButton();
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
                // evt.arg is cast with as, so this relies on every ShowUI event carrying a
                // ShowUIArgs; any other arg type would make param null here.
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_CHECKIN_BUTTON && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectCheckInReward : GuideInstance<SelectCheckInReward>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseCheckInReward();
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
                // Matches only the take-reward UI type, so the check-in button's event never
                // completes this step.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_TAKE_CHECKIN_REWARD && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
