namespace inch.dramevo
{
    /// <summary>
    /// A time or a duration in milliseconds, 8 bytes on the wire.
    /// </summary>
    public class TIME_MSEL : NetMessageTrans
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

        public TIME_MSEL DeepClone()
        {
            TIME_MSEL v = new TIME_MSEL();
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
