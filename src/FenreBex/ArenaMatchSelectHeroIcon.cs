/*
 * Guide step that shows no tip of its own and waits for the arena-match hero icon UI to be
 * disabled. On exit it clears all touch tips and returns the stored parameter.
 */
using UnityEngine;

namespace FenreBex
{
    public class ArenaMatchSelectHeroIcon : GuideInstance<ArenaMatchSelectHeroIcon>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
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
                // This uses the same uiType as the hero icon step but the opposite condition: only
                // enable == false completes it.
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_HERO_ICON && (false == args.enable))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
