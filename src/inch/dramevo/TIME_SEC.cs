namespace inch.dramevo
{
    /// <summary>
    /// A time or a duration in seconds, 4 bytes on the wire.
    /// </summary>
    public class TIME_SEC : NetMessageTrans
    {
        private int m_val;

        public int GetValue()
        {
            return this.m_val;
        }

        public void SetValue(int v)
        {
            this.m_val = v;
        }

        public TIME_SEC DeepClone()
        {
            TIME_SEC v = new TIME_SEC();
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
