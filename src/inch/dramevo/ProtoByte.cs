namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 8-bit wire value, 1 byte.
    /// </summary>
    public class ProtoByte : NetMessageTrans
    {
        private byte m_val;

        public byte GetValue()
        {
            return this.m_val;
        }

        public void SetValue(byte v)
        {
            this.m_val = v;
        }

        public ProtoByte DeepClone()
        {
            ProtoByte v = new ProtoByte();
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
