/*
 * Carries one signed 32-bit value as 4 little-endian bytes; -1 widens to ulong and goes out as FF
 * FF FF FF, then casts back to -1.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Signed 32-bit wire value, 4 bytes.
    /// </summary>
    public class ProtoInt : ProtoValue<int>
    {
        /// <summary>
        /// A new wrapper holding the same int, independent of this one.
        /// </summary>
        public ProtoInt DeepClone()
        {
            ProtoInt v = new ProtoInt();
            v.SetValue(this.m_val);
            return v;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
