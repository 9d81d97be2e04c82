namespace inch.dramevo
{
    /// <summary>
    /// Serial number that goes with a HandleType.
    /// </summary>
    public class SerialType : DWORD
    {
        public SerialType DeepClone()
        {
            SerialType v = new SerialType();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
