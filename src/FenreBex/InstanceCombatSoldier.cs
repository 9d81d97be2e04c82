/*
 * Guide step that shows the combat-soldier touch tip at index 0 on entry, clears all tips on exit
 * and returns the stored parameter. A ShowUI event enabling the combat soldier UI completes the
 * step.
 */
using UnityEngine;

namespace FenreBex
{
    public class InstanceCombatSoldier : GuideInstance<InstanceCombatSoldier>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The index is always 0, so only the soldier at that index gets the tip.
            int index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_OnCombatSoldier(index);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_COMBAT_SOLDIER && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
