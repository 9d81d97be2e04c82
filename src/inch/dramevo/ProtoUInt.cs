namespace inch.dramevo
{
    /// <summary>
    /// An unsigned 32-bit wire value, 4 bytes; the base of DWORD. It converts to uint where a
    /// caller compares it with one.
    /// </summary>
    public class ProtoUInt : ProtoValue<uint>
    {
        public static implicit operator uint(ProtoUInt v)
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
