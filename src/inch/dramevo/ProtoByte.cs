namespace inch.dramevo
{
    /// <summary>
    /// An unsigned 8-bit wire value, 1 byte; the base of BYTE. It converts to byte where a
    /// caller compares it with one.
    /// </summary>
    public class ProtoByte : ProtoValue<byte>
    {
        public static implicit operator byte(ProtoByte v)
        {
            return v.m_val;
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
