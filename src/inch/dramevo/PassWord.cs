namespace inch.dramevo
{
    /// <summary>
    /// Account password, or its MD5 hash.
    /// </summary>
    public class PassWord : ProtoString
    {
        public PassWord DeepClone()
        {
            PassWord v = new PassWord();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
