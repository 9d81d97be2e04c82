using System.Collections.Generic;

namespace inch.dramevo
{
    /// <summary>
    /// A block of bytes: a ushort byte count followed by the bytes.
    /// </summary>
    public class ProtoTinyBinary : NetMessageTrans
    {
        private List<byte> m_val = new List<byte>();

        public List<byte> GetValue()
        {
            return this.m_val;
        }

        public void SetValue(List<byte> v)
        {
            this.m_val = v;
        }

        public ProtoTinyBinary DeepClone()
        {
            ProtoTinyBinary v = new ProtoTinyBinary();
            v.SetValue(this.m_val == null ? null : new List<byte>(this.m_val));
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
