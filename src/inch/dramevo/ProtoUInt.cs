namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 32-bit wire value, 4 bytes.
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

        public ProtoUInt DeepClone()
        {
            ProtoUInt v = new ProtoUInt();
            v.SetValue(this.m_val);
            return v;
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
