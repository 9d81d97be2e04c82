/*
 * Carries one WORD times value for a protocol message. WriteToMsg and ReadFromMsg move that single
 * field, and DeepClone gives a new object holding a copy of it.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class ApplyConfraternityContext : ProtocolBase
    {

        public WORD times = new WORD();

        public ApplyConfraternityContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(times);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref times);
            // This read never reports failure.
            return true;
        }

        public ApplyConfraternityContext DeepClone()
        {
            return new ApplyConfraternityContext
            {
                times = times.DeepClone(),
            };
        }
    };
}
