/*
 * Carries one signed 64-bit value as 8 little-endian bytes. NetMsg casts it to ulong, so a
 * negative number goes out as its two's-complement bits.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Signed 64-bit wire value, 8 bytes.
    /// </summary>
    public class Long : ProtoValue<long>
    {
        public Long DeepClone()
        {
            Long v = new Long();
            v.SetValue(this.m_val);
            return v;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        /// <summary>
        /// Always returns true; reading past the end throws instead.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
