/*
 * Guide step that shows a hand indicator on entry, hides it on exit and completes on any
 * PutAllUnits event.
 */
using UnityEngine;

namespace FenreBex
{
    public class PointAtFieldUntilNoUnitLeftToPut : GuideInstance<PointAtFieldUntilNoUnitLeftToPut>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // show hand
            TutorialUtils.ShowHandInRect(140, true);
        }

        public object ExitAction()
        {
            TutorialUtils.HideHandInRect();

            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            // There is no ShowUIArgs cast here, so the event's arg is never read.
            if (evt.TYPE == JokerEvent.Joker_Event_Type.PutAllUnits)
            {
                return true;
            }
            return false;
        }
    }
}
