namespace inch.dramevo
{
    /// <summary>
    /// 32-bit IEEE float wire value, 4 bytes.
    /// </summary>
    public class Float : NetMessageTrans
    {
        private float m_val;

        public float GetValue()
        {
            return this.m_val;
        }

        public void SetValue(float v)
        {
            this.m_val = v;
        }

        public Float DeepClone()
        {
            Float v = new Float();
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
