/*
 * Guide step with no visual of its own. It stores and returns the parameter and completes on
 * either of two ShowUI events.
 */
using UnityEngine;

namespace FenreBex
{
    public class OneConsecutiveDrawConfirm : GuideInstance<OneConsecutiveDrawConfirm>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
        }

        public object ExitAction()
        {
            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                // Either the confirm UI being enabled or the hero reward UI being disabled ends
                // the step. For example, a hero reward event with enable true does not end it, and
                // neither does a confirm event with enable false.
                if ((args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ONE_CONSECUTIVE_DRAW_CONFIRM && args.enable) || (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HEROREWARDUI && !args.enable))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
