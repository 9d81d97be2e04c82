namespace inch.dramevo
{
    /// <summary>
    /// Unsigned 32-bit wire value, 4 bytes.
    /// </summary>
    public class DWORD : ProtoUInt
    {
        public DWORD DeepClone()
        {
            DWORD v = new DWORD();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
