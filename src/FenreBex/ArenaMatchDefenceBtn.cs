/*
 * Guide step that shows the arena-match defence button tip on entry, clears all tips on exit, and
 * completes once a ShowUI event enables the defence button. ExitAction returns the parameter
 * EnterAction stored, so EnterAction has to run first.
 */
using UnityEngine;

namespace FenreBex
{
    public class ArenaMatchDefenceBtn : GuideInstance<ArenaMatchDefenceBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            UITouchTipsManager.getInstance().ShowTouchTips_ArenaMatch_Btn_Defence();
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
                // ShowUI events must carry ShowUIArgs here: otherwise the as-cast gives null and
                // reading uiType throws.
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_DEFENCE_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
