namespace inch.dramevo
{
    /// <summary>
    /// A point in time in seconds since 1970 (UTC), 8 bytes on the wire.
    /// </summary>
    public class time_t : NetMessageTrans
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

        public time_t DeepClone()
        {
            time_t v = new time_t();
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
