/*
 * Wraps a single string for NetMsg reading and writing, with plain get and set access.
 */
namespace inch.dramevo
{
    public class ProtoString : NetMessageTrans
    {
        private string m_val;

        public ProtoString DeepClone()
        {
            ProtoString str = new ProtoString();
            // A null value stays null; otherwise string.Copy gives the clone its own string
            // instance.
            str.SetValue(this.m_val == null ? null : string.Copy(this.m_val));
            return str;
        }

        public string GetValue()
        {
            return this.m_val;
        }

        public bool ReadFromMsg(NetMsg msg)
        {
            msg.Read(ref this.m_val);
            // Returns true whatever the read produced.
            return true;
        }

        public void SetValue(string s)
        {
            this.m_val = s;
        }

        public void WriteToMsg(NetMsg msg)
        {
            msg.Write(this.m_val);
        }
    }
}
