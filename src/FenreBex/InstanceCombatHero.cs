/*
 * Guide step that shows the combat-hero touch tip at index 0 on entry, clears all tips on exit and
 * returns the stored parameter. A ShowUI event enabling the combat hero UI completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class InstanceCombatHero : GuideInstance<InstanceCombatHero>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The index is always 0, so only the hero at that index gets the tip.
            int index = 0;
            UITouchTipsManager.getInstance().ShowTouchTips_OnCombatHero(index);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_COMBAT_HERO && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
