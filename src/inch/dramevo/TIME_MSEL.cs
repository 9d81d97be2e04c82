namespace inch.dramevo
{
    /// <summary>
    /// A time or a duration in milliseconds, 8 bytes on the wire; the same wire form as Long.
    /// </summary>
    public class TIME_MSEL : Long
    {
        public new TIME_MSEL DeepClone()
        {
            TIME_MSEL v = new TIME_MSEL();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
