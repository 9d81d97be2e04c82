/*
 * Holds two WORD values, instanceType and passTimes, for a protocol message. They are written and
 * read in that order, and DeepClone copies both.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class HardInstancePassContext : ProtocolBase
    {

        public WORD instanceType = new WORD();

        public WORD passTimes = new WORD();

        public HardInstancePassContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(instanceType);
            msg.Write(passTimes);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Both fields are WORD, so a swapped order here would still read the right amount of
            // data but put each value into the other field.
            msg.Read(ref instanceType);
            msg.Read(ref passTimes);
            return true;
        }

        public HardInstancePassContext DeepClone()
        {
            return new HardInstancePassContext
            {
                instanceType = instanceType.DeepClone(),
                passTimes = passTimes.DeepClone(),
            };
        }
    };
}
