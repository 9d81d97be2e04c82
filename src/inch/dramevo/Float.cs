/*
 * Carries one float as its 4-byte IEEE bit pattern, little-endian, through NetMsg.
 */
namespace inch.dramevo
{
    /// <summary>
    /// 32-bit IEEE float wire value, 4 bytes.
    /// </summary>
    public class Float : ProtoValue<float>
    {
        /// <summary>
        /// The copy shares nothing, since float is a value type.
        /// </summary>
        public Float DeepClone()
        {
            Float v = new Float();
            v.SetValue(this.m_val);
            return v;
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // A read past the message end throws inside NetMsg, so this never returns false.
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
