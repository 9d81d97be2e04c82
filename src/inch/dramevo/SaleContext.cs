/*
 * Holds a BYTE type and a WORD count for a protocol message. Both are serialized in that order and
 * copied by DeepClone.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class SaleContext : ProtocolBase
    {

        public BYTE type = new BYTE();

        public WORD count = new WORD();

        public SaleContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(type);
            msg.Write(count);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Reads type first, then count, matching WriteToMsg; the method always returns true.
            msg.Read(ref type);
            msg.Read(ref count);
            return true;
        }

        public SaleContext DeepClone()
        {
            return new SaleContext
            {
                type = type.DeepClone(),
                count = count.DeepClone(),
            };
        }
    };
}
