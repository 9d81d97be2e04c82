/*
 * Guide step that shows the arena button tip on entry and completes when a ShowUI event enables
 * the choose-arena-card UI. Exit cancels the current camera mask under forceGuide, clears all tips
 * and returns the parameter saved on entry.
 */
using UnityEngine;

namespace FenreBex
{
    public class ChooseArenaCard : GuideInstance<ChooseArenaCard>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            UITouchTipsManager.getInstance().ShowTouchTips_ArenaButton();
        }

        public object ExitAction()
        {
            // EnterAction sets no mask, so this only affects a mask that is already current.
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ARENA_CARD && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
