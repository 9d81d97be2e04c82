/*
 * Writes one activity record to the Unity debug log. It reads the record's id, record value,
 * record time and times count and formats them into a single line.
 */
using System;
using inch.dramevo;
using ObraDor;

namespace ObraDor
{
    public class ActivityLogger
    {
        public static void Print(ActivityRecord record)
        {
            UInt16 id = record.id.GetValue();
            uint rec = record.record.GetValue();
            long recordTime = record.recordTime.GetValue();
            uint times = record.times.GetValue();
            UnityEngine.Debug.Log(string.Format("id = {0}, record = {1} recordTime = {2} times = {3}", id, rec, recordTime, times));

        }
    }
}
