namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 64-bit wire value, 8 bytes.
    /// </summary>
    public class QWORD : NetMessageTrans
    {
        private ulong m_val;

        public ulong GetValue()
        {
            return this.m_val;
        }

        public void SetValue(ulong v)
        {
            this.m_val = v;
        }

        public QWORD DeepClone()
        {
            QWORD v = new QWORD();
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
