namespace inch.dramevo
{
    /// <summary>
    /// An unsigned 32-bit wire value, 4 bytes; the base of DWORD. It converts to uint where a
    /// caller compares it with one.
    /// </summary>
    public class ProtoUInt : NetMessageTrans
    {
        private uint m_val;

        public uint GetValue()
        {
            return this.m_val;
        }

        public void SetValue(uint v)
        {
            this.m_val = v;
        }

        public static implicit operator uint(ProtoUInt v)
        {
            return v.m_val;
        }

        public void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }

        public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_val);
            return true;
        }
    }
}
