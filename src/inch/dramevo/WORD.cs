/*
 * A ProtoValue<ushort> that writes and reads its field directly through NetMsg, converts
 * implicitly to ushort, and clones into a new WORD carrying the same value.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 16-bit wire value, 2 bytes.
    /// </summary>
    public class WORD : ProtoValue<ushort>
    {
        /// <summary>
        /// Converting a null WORD throws NullReferenceException.
        /// </summary>
        public static implicit operator ushort(WORD v)
        {
            return v.m_val;
        }

        public WORD DeepClone()
        {
            WORD v = new WORD();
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
