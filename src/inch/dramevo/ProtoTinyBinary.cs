/*
 * Carries a byte block as a ushort count followed by the bytes.
 */
using System.Collections.Generic;

namespace inch.dramevo
{
    /// <summary>
    /// A block of bytes: a ushort byte count followed by the bytes.
    /// </summary>
    public class ProtoTinyBinary : ProtoValue<List<byte>>
    {
        /// <summary>
        /// Starting empty means a fresh block writes just the two zero count bytes.
        /// </summary>
        public ProtoTinyBinary()
        {
            this.m_val = new List<byte>();
        }

        public ProtoTinyBinary DeepClone()
        {
            ProtoTinyBinary v = new ProtoTinyBinary();
            // Copying the list keeps edits to either block apart; a null list stays null.
            v.SetValue(this.m_val == null ? null : new List<byte>(this.m_val));
            return v;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // NetMsg assigns a new list instead of filling the old one, so a list passed to
            // SetValue is left as it was.
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
