namespace inch.dramevo
{
    /// <summary>
    /// A 2D position, m_x then m_y on the wire, 4 bytes each. The value of a position is a copy of the
    /// pair.
    /// </summary>
    public class POS2D_L : NetMessageTrans
    {
        public int m_x;
        public int m_y;

        public POS2D_L GetValue()
        {
            POS2D_L v = new POS2D_L();
            v.m_x = this.m_x;
            v.m_y = this.m_y;
            return v;
        }

        public void SetValue(POS2D_L v)
        {
            this.m_x = v.m_x;
            this.m_y = v.m_y;
        }

        public void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_x);
            msg.Write(this.m_y);
        }

        public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_x);
            msg.Read(ref this.m_y);
            return true;
        }
    }
}
