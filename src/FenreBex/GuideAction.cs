/*
 * Interface of enter, per-event check, and exit hooks; exit returns an object.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public interface GuideAction
    {
        void EnterAction(object param = null);

        bool CheckEvent(JEvent evt);

        object ExitAction();
    }
}
