/*
 * Carries one unsigned 64-bit value as 8 little-endian bytes, lowest first, so 1 goes out as 01
 * followed by seven zero bytes.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 64-bit wire value, 8 bytes.
    /// </summary>
    public class QWORD : ProtoValue<ulong>
    {
        public QWORD DeepClone()
        {
            QWORD v = new QWORD();
            v.SetValue(this.m_val);
            return v;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        /// <summary>
        /// Always returns true; a read past the end throws EndOfStreamException.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
