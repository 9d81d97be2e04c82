/*
 * Guide step with no tip or mask. It stores the parameter on entry, returns it on exit, and
 * completes when a ShowUI event enables the ten-draw confirm UI.
 */
using UnityEngine;

namespace FenreBex
{
    public class TenConsecutiveDrawConfirm : GuideInstance<TenConsecutiveDrawConfirm>, GuideAction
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
                // Unlike the one-draw confirm step, no hero reward event ends this one.
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW_CONFIRM && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
