namespace inch.dramevo
{
    /// <summary>
    /// Id of a description text.
    /// </summary>
    public class DescID : WORD
    {
        public DescID DeepClone()
        {
            DescID v = new DescID();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
