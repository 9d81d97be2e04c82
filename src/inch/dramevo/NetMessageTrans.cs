namespace inch.dramevo
{
    /// <summary>
    /// Anything that can be written to and read back from a NetMsg: every message, every nested
    /// body, every wire value and every config table row.
    /// </summary>
    public interface NetMessageTrans
    {
        void WriteToMsg(NetMsg msg);

        bool ReadFromMsg(NetMsg msg);
    }
}
