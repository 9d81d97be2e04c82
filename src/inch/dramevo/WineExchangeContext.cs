/*
 * Wraps a single WORD times value that WriteToMsg and ReadFromMsg serialize on its own and
 * DeepClone copies.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class WineExchangeContext : ProtocolBase
    {

        public WORD times = new WORD();

        public WineExchangeContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(times);

        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Reads back the one field WriteToMsg wrote and always returns true.
            msg.Read(ref times);
            return true;
        }

        public WineExchangeContext DeepClone()
        {
            return new WineExchangeContext
            {
                times = times.DeepClone(),
            };
        }
    };
}
