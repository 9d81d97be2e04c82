namespace inch.dramevo
{
    /// <summary>
    /// What the plain wire values share: one value of type T, read and set through GetValue and
    /// SetValue. Each wire value writes and reads it in its own form.
    /// </summary>
    public abstract class ProtoValue<T> : NetMessageTrans
    {
        protected T m_val;

        public T GetValue()
        {
            return this.m_val;
        }

        public void SetValue(T v)
        {
            this.m_val = v;
        }

        public abstract void WriteToMsg(NetMsg msg);

        public abstract bool ReadFromMsg(NetMsg msg);
    }
}
