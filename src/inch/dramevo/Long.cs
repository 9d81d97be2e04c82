namespace inch.dramevo
{
    /// <summary>
    /// Signed 64-bit wire value, 8 bytes.
    /// </summary>
    public class Long : NetMessageTrans
    {
        private long m_val;

        public long GetValue()
        {
            return this.m_val;
        }

        public void SetValue(long v)
        {
            this.m_val = v;
        }

        public Long DeepClone()
        {
            Long v = new Long();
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
