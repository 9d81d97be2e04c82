namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 8-bit wire value, 1 byte.
    /// </summary>
    public class BYTE : ProtoByte
    {
        public BYTE DeepClone()
        {
            BYTE v = new BYTE();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
