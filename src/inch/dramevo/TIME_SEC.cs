namespace inch.dramevo
{
    /// <summary>
    /// A time or a duration in seconds, 4 bytes on the wire; the same wire form as ProtoInt.
    /// </summary>
    public class TIME_SEC : ProtoInt
    {
        public new TIME_SEC DeepClone()
        {
            TIME_SEC v = new TIME_SEC();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
