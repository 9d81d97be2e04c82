namespace inch.dramevo
{
    /// <summary>
    /// Name of a script function.
    /// </summary>
    public class FuncName : ProtoString
    {
        public FuncName DeepClone()
        {
            FuncName v = new FuncName();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
