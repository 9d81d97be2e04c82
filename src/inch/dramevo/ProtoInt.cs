namespace inch.dramevo
{
    /// <summary>
    /// Signed 32-bit wire value, 4 bytes.
    /// </summary>
    public class ProtoInt : NetMessageTrans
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

        public ProtoInt DeepClone()
        {
            ProtoInt v = new ProtoInt();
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
