/*
 * Wraps a single DWORD num for a protocol message. It is written and read as that one field, and
 * DeepClone returns a new ChargeContext holding a copy of it.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class ChargeContext : ProtocolBase
    {

        public DWORD num = new DWORD();

        public ChargeContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(num);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref num);
            // Always reports success.
            return true;
        }

        public ChargeContext DeepClone()
        {
            return new ChargeContext
            {
                num = num.DeepClone(),
            };
        }
    };
}
